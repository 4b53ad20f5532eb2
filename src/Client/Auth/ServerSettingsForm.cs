/*
 * A modal dialog edits the server host and whether self-signed certificates are allowed, loading
 * both from user settings and saving them back. The constructor overwrites the initial values set
 * in InitializeComponent with the saved ones. Accepting with OK or Enter writes and saves both
 * values before closing with OK. Any other close leaves settings untouched and returns Cancel.
 */
using Net2IOTool.Properties;
using Strings;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Auth
{
	public class ServerSettingsForm : Form
	{
		/// <summary>
		/// Only OK or Enter sets this to true, so OnFormClosing can tell acceptance apart from
		/// every other close.
		/// </summary>
		private bool _accepted;

		private IContainer components;

		private Label lblHost;

		private TextBox txtHost;

		private Button btnOk;

		private Button btnCancel;

		private CheckBox chkAllowSelfSigned;

		private Label lblSecurity;

		public string GetHost()
		{
			return txtHost.Text;
		}

		public void SetHost(string host)
		{
			txtHost.Text = host;
		}

		public bool GetAllowSelfSigned()
		{
			return chkAllowSelfSigned.Checked;
		}

		public void SetAllowSelfSigned(bool allow)
		{
			chkAllowSelfSigned.Checked = allow;
		}

		public ServerSettingsForm()
		{
			InitializeComponent();
			SetHost(Settings.Default.Net2Host);
			SetAllowSelfSigned(Settings.Default.AllowSelfSignedCert);
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			_accepted = true;
			Close();
		}

		/// <summary>
		/// Settings are written here rather than in the OK handler, so Enter, which also closes the
		/// form, goes through the same save.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (_accepted)
			{
				Settings.Default.Net2Host = GetHost();
				Settings.Default.AllowSelfSignedCert = GetAllowSelfSigned();
				Settings.Default.Save();
				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}
		}

		protected override bool ProcessCmdKey(ref Message m, Keys keyData)
		{
			// Enter accepts and saves, and Escape closes as Cancel.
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

		private void OnCancelClick(object sender, EventArgs e)
		{
			Close();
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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ServerSettingsForm));
			this.lblHost = new Label();
			this.txtHost = new TextBox();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.chkAllowSelfSigned = new CheckBox();
			this.lblSecurity = new Label();
			base.SuspendLayout();
			this.lblHost.AutoSize = true;
			this.lblHost.Location = new Point(12, 17);
			this.lblHost.Name = LazyStringTable.GetText19();
			this.lblHost.Size = new Size(67, 13);
			this.lblHost.TabIndex = 0;
			this.lblHost.Text = LazyStringTable.GetText20();
			this.txtHost.Location = new Point(110, 14);
			this.txtHost.Name = LazyStringTable.GetText21();
			this.txtHost.Size = new Size(221, 20);
			this.txtHost.TabIndex = 1;
			this.txtHost.Text = LazyStringTable.GetText22();
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.Location = new Point(163, 73);
			this.btnOk.Name = LazyStringTable.GetText6();
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = LazyStringTable.GetText7();
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(this.OnOkClick);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.Location = new Point(255, 73);
			this.btnCancel.Name = LazyStringTable.GetText8();
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = LazyStringTable.GetText9();
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.OnCancelClick);
			this.chkAllowSelfSigned.AutoSize = true;
			this.chkAllowSelfSigned.Checked = true;
			this.chkAllowSelfSigned.CheckState = CheckState.Checked;
			this.chkAllowSelfSigned.Location = new Point(110, 40);
			this.chkAllowSelfSigned.Name = LazyStringTable.GetText23();
			this.chkAllowSelfSigned.Size = new Size(185, 17);
			this.chkAllowSelfSigned.TabIndex = 5;
			this.chkAllowSelfSigned.Text = LazyStringTable.GetText24();
			this.chkAllowSelfSigned.UseVisualStyleBackColor = true;
			this.lblSecurity.AutoSize = true;
			this.lblSecurity.Location = new Point(12, 35);
			this.lblSecurity.Name = LazyStringTable.GetText4();
			this.lblSecurity.Size = new Size(54, 13);
			this.lblSecurity.TabIndex = 6;
			this.lblSecurity.Text = LazyStringTable.GetText25();
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(348, 106);
			base.Controls.Add(this.lblSecurity);
			base.Controls.Add(this.chkAllowSelfSigned);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOk);
			base.Controls.Add(this.txtHost);
			base.Controls.Add(this.lblHost);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Icon = (Icon)componentResourceManager.GetObject(LazyStringTable.GetText16());
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = LazyStringTable.GetText26();
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = LazyStringTable.GetText27();
			base.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
