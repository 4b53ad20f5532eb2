/*
 * Shows up to four LED indicators in a bordered strip, each a picture box beside a label. Callers
 * pick how many appear with ShowLeds, then set each LED's on/off image and tooltip through
 * SetLedState using indices 1 to 4. One tooltip, made in the constructor, serves all four picture
 * boxes.
 */
using Net2IOTool.DAOs;
using Net2IOTool.Properties;
using Strings;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Auth
{
	public class IOStatusPanel : UserControl
	{
		private ToolTip _toolTip;

		private IContainer components;

		private PictureBox picLed1;

		private Label lblLed1;

		private Label lblLed2;

		private PictureBox picLed2;

		private Label lblLed3;

		private PictureBox picLed3;

		private Label lblLed4;

		private PictureBox picLed4;

		public IOStatusPanel()
		{
			InitializeComponent();
			_toolTip = new ToolTip();
		}

		/// <summary>
		/// Only the picture boxes are toggled, and the labels stay visible. A count of 2 shows LEDs
		/// 1 and 2, a count of 0 or less hides all four, and 4 or more shows all four.
		/// </summary>
		public void ShowLeds(int count)
		{
			picLed1.Visible = count > 0;
			picLed2.Visible = count > 1;
			picLed3.Visible = count > 2;
			picLed4.Visible = count > 3;
		}

		/// <summary>
		/// Indices outside 1 to 4 change nothing. A null State is drawn as off.
		/// </summary>
		public void SetLedState(int index, IOState state)
		{
			switch (index)
			{
			default:
				break;
			case 1:
				picLed1.Image = LedImage(state.State.HasValue ? state.State.Value : false);
				_toolTip.SetToolTip(picLed1, state.Name);
				break;
			case 2:
				picLed2.Image = LedImage(state.State.HasValue ? state.State.Value : false);
				_toolTip.SetToolTip(picLed2, state.Name);
				break;
			case 3:
				picLed3.Image = LedImage(state.State.HasValue ? state.State.Value : false);
				_toolTip.SetToolTip(picLed3, state.Name);
				break;
			case 4:
				picLed4.Image = LedImage(state.State.HasValue ? state.State.Value : false);
				_toolTip.SetToolTip(picLed4, state.Name);
				break;
			}
		}

		private Image LedImage(bool on)
		{
			if (!on)
			{
				return Resources.led_off;
			}
			return Resources.led_on;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblLed1 = new Label();
			this.lblLed2 = new Label();
			this.lblLed3 = new Label();
			this.lblLed4 = new Label();
			this.picLed4 = new PictureBox();
			this.picLed3 = new PictureBox();
			this.picLed2 = new PictureBox();
			this.picLed1 = new PictureBox();
			((ISupportInitialize)this.picLed4).BeginInit();
			((ISupportInitialize)this.picLed3).BeginInit();
			((ISupportInitialize)this.picLed2).BeginInit();
			((ISupportInitialize)this.picLed1).BeginInit();
			base.SuspendLayout();
			this.lblLed1.AutoSize = true;
			this.lblLed1.Location = new Point(5, 7);
			this.lblLed1.Name = LazyStringTable.GetText19();
			this.lblLed1.Size = new Size(16, 13);
			this.lblLed1.TabIndex = 5;
			this.lblLed1.Text = LazyStringTable.GetText28();
			this.lblLed2.AutoSize = true;
			this.lblLed2.Location = new Point(56, 7);
			this.lblLed2.Name = LazyStringTable.GetText4();
			this.lblLed2.Size = new Size(16, 13);
			this.lblLed2.TabIndex = 7;
			this.lblLed2.Text = LazyStringTable.GetText29();
			this.lblLed3.AutoSize = true;
			this.lblLed3.Location = new Point(106, 7);
			this.lblLed3.Name = LazyStringTable.GetText2();
			this.lblLed3.Size = new Size(16, 13);
			this.lblLed3.TabIndex = 9;
			this.lblLed3.Text = LazyStringTable.GetText30();
			this.lblLed4.AutoSize = true;
			this.lblLed4.Location = new Point(157, 7);
			this.lblLed4.Name = LazyStringTable.GetText31();
			this.lblLed4.Size = new Size(16, 13);
			this.lblLed4.TabIndex = 11;
			this.lblLed4.Text = LazyStringTable.GetText32();
			this.picLed4.Image = Resources.led_off;
			this.picLed4.Location = new Point(178, 6);
			this.picLed4.Name = LazyStringTable.GetText33();
			this.picLed4.Size = new Size(16, 16);
			this.picLed4.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picLed4.TabIndex = 10;
			this.picLed4.TabStop = false;
			this.picLed3.Image = Resources.led_off;
			this.picLed3.Location = new Point(127, 6);
			this.picLed3.Name = LazyStringTable.GetText34();
			this.picLed3.Size = new Size(16, 16);
			this.picLed3.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picLed3.TabIndex = 8;
			this.picLed3.TabStop = false;
			this.picLed2.Image = Resources.led_off;
			this.picLed2.Location = new Point(77, 6);
			this.picLed2.Name = LazyStringTable.GetText35();
			this.picLed2.Size = new Size(16, 16);
			this.picLed2.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picLed2.TabIndex = 6;
			this.picLed2.TabStop = false;
			this.picLed1.Image = Resources.led_off;
			this.picLed1.Location = new Point(26, 6);
			this.picLed1.Name = LazyStringTable.GetText36();
			this.picLed1.Size = new Size(16, 16);
			this.picLed1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picLed1.TabIndex = 4;
			this.picLed1.TabStop = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.BorderStyle = BorderStyle.FixedSingle;
			base.Controls.Add(this.lblLed4);
			base.Controls.Add(this.picLed4);
			base.Controls.Add(this.lblLed3);
			base.Controls.Add(this.picLed3);
			base.Controls.Add(this.lblLed2);
			base.Controls.Add(this.picLed2);
			base.Controls.Add(this.lblLed1);
			base.Controls.Add(this.picLed1);
			base.Name = LazyStringTable.GetText37();
			base.Size = new Size(204, 28);
			((ISupportInitialize)this.picLed4).EndInit();
			((ISupportInitialize)this.picLed3).EndInit();
			((ISupportInitialize)this.picLed2).EndInit();
			((ISupportInitialize)this.picLed1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
