using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;

namespace Net2IOTool.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.13.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("0")]
		public int Net2UserId
		{
			get
			{
				return (int)this["Net2UserId"];
			}
			set
			{
				this["Net2UserId"] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("localhost")]
		public string Net2Host
		{
			get
			{
				return (string)this["Net2Host"];
			}
			set
			{
				this["Net2Host"] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string Net2User
		{
			get
			{
				return (string)this["Net2User"];
			}
			set
			{
				this["Net2User"] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("True")]
		public bool AllowSelfSignedCert
		{
			get
			{
				return (bool)this["AllowSelfSignedCert"];
			}
			set
			{
				this["AllowSelfSignedCert"] = value;
			}
		}
	}
}
