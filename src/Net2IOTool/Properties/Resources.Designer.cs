using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Net2IOTool.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("Net2IOTool.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static Bitmap led_off
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("led_off", resourceCulture);
			}
		}

		internal static Bitmap led_on
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("led_on", resourceCulture);
			}
		}

		internal static Bitmap mail
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("mail", resourceCulture);
			}
		}

		internal static Bitmap not_ok
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("not_ok", resourceCulture);
			}
		}

		internal static Bitmap ok
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("ok", resourceCulture);
			}
		}
	}
}
