/*
 * A modal login dialog returns the typed user name and password and reports acceptance through
 * DialogResult. The user box starts with the saved Net2User setting, and focus goes to the
 * password box when that name is not blank. Only OK or Enter counts as acceptance, and any other
 * close ends as Cancel.
 */
using Net2IOTool.Properties;
using Strings;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Auth
{
	public class LoginForm2 : Form
	{
		/// <summary>
		/// OK or Enter sets this just before Close, and OnFormClosing reads it to pick the result
		/// and decide whether to save.
		/// </summary>
		private bool _accepted;

		private IContainer components;

		private TextBox txtPassword;

		private Label lblPassword;

		private Label lblUser;

		private Button btnOk;

		private Button btnCancel;

		private PictureBox picBanner;

		private Label lblTitle;

		private TextBox txtUser;

		public string GetUserName()
		{
			return txtUser.Text;
		}

		public string GetPassword()
		{
			return txtPassword.Text;
		}

		public void SetTitle(string title)
		{
			lblTitle.Text = string.Format(LazyStringTable.GetText0(), title);
		}

		public LoginForm2()
		{
			InitializeComponent();
			txtUser.Text = Settings.Default.Net2User;
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			_accepted = true;
			Close();
		}

		/// <summary>
		/// Every close path runs through here, so only an accepted close saves the user name. The
		/// password is never written to settings.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (_accepted)
			{
				Settings.Default.Net2User = txtUser.Text;
				Settings.Default.Save();
				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			Close();
		}

		protected override bool ProcessCmdKey(ref Message m, Keys keyData)
		{
			// Enter accepts and Escape cancels, whichever control has focus. The key is
			// still passed on to the base handler.
			int keyCode = m.WParam.ToInt32();
			if (keyCode != (int)Keys.Enter)
			{
				if (keyCode == (int)Keys.Escape)
				{
					Close();
				}
			}
			else
			{
				_accepted = true;
				Close();
			}
			return base.ProcessCmdKey(ref m, keyData);
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(txtUser.Text))
			{
				ActiveControl = txtUser;
			}
			else
			{
				ActiveControl = txtPassword;
			}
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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(LoginForm2));
			this.txtPassword = new TextBox();
			this.lblPassword = new Label();
			this.lblUser = new Label();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.lblTitle = new Label();
			this.picBanner = new PictureBox();
			this.txtUser = new TextBox();
			((ISupportInitialize)this.picBanner).BeginInit();
			base.SuspendLayout();
			this.txtPassword.Location = new Point(105, 131);
			this.txtPassword.Name = LazyStringTable.GetText1();
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new Size(203, 20);
			this.txtPassword.TabIndex = 12;
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new Point(7, 134);
			this.lblPassword.Name = LazyStringTable.GetText2();
			this.lblPassword.Size = new Size(56, 13);
			this.lblPassword.TabIndex = 9;
			this.lblPassword.Text = LazyStringTable.GetText3();
			this.lblUser.AutoSize = true;
			this.lblUser.Location = new Point(7, 109);
			this.lblUser.Name = LazyStringTable.GetText4();
			this.lblUser.Size = new Size(58, 13);
			this.lblUser.TabIndex = 8;
			this.lblUser.Text = LazyStringTable.GetText5();
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.Location = new Point(150, 168);
			this.btnOk.Name = LazyStringTable.GetText6();
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 23;
			this.btnOk.Text = LazyStringTable.GetText7();
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(this.OnOkClick);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.Location = new Point(232, 168);
			this.btnCancel.Name = LazyStringTable.GetText8();
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 24;
			this.btnCancel.Text = LazyStringTable.GetText9();
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.OnCancelClick);
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new Font(LazyStringTable.GetText10(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblTitle.Location = new Point(8, 80);
			this.lblTitle.Name = LazyStringTable.GetText11();
			this.lblTitle.Size = new Size(78, 13);
			this.lblTitle.TabIndex = 15;
			this.lblTitle.Text = LazyStringTable.GetText12();
			this.picBanner.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.picBanner.Image = (Image)componentResourceManager.GetObject(LazyStringTable.GetText13());
			this.picBanner.Location = new Point(0, 1);
			this.picBanner.Name = LazyStringTable.GetText14();
			this.picBanner.Size = new Size(321, 62);
			this.picBanner.TabIndex = 14;
			this.picBanner.TabStop = false;
			this.txtUser.Location = new Point(104, 106);
			this.txtUser.Name = LazyStringTable.GetText15();
			this.txtUser.Size = new Size(203, 20);
			this.txtUser.TabIndex = 25;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(320, 202);
			base.Controls.Add(this.txtUser);
			base.Controls.Add(this.lblTitle);
			base.Controls.Add(this.picBanner);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOk);
			base.Controls.Add(this.txtPassword);
			base.Controls.Add(this.lblPassword);
			base.Controls.Add(this.lblUser);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Icon = (Icon)componentResourceManager.GetObject(LazyStringTable.GetText16());
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = LazyStringTable.GetText17();
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = LazyStringTable.GetText18();
			base.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
			base.Load += new EventHandler(this.OnFormLoad);
			((ISupportInitialize)this.picBanner).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
