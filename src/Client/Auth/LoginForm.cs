using Net2IOTool.Properties;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using Net2IOTool.DAOs;
using Strings;

namespace Client.Auth
{
    /// <summary>
    /// Dialog to prompt the user for information such as a channel and verification key
    /// </summary>
    public class LoginForm : Form
    {
        #region Member variables

        /// <summary>
        /// Container for components contained in this form
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Gets the verification key; setting it changes the dialog's prompt text
        /// </summary>
        public string Password
        {
            // Returns whatever the box holds; the key-press filter only blocks typed non-digits,
            // so pasted text can still contain other characters.
            get { return TEXT_VERIFICATIONKEY.Text; }
            set
            {
                // The value passed in becomes the start of the prompt text; it is never stored and
                // the getter never returns it.
                LABEL_LABEL.Text = value + LazyStringTable.GetText117();
                // Values matching neither compared string fall through to the third example text.
                if (value == LazyStringTable.GetText118())
                {
                    LABEL_EXAMPLE.Text = LazyStringTable.GetText120();
                }
                else if (value == LazyStringTable.GetText119())
                {
                    LABEL_EXAMPLE.Text = LazyStringTable.GetText121();
                }
                else
                {
                    LABEL_EXAMPLE.Text = LazyStringTable.GetText122();
                }
            }
        }

        #region Constructors

        /// <summary>
        /// Creates a new input dialog
        /// </summary>
        public LoginForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Handler for when the user hits the OK button
        /// </summary>
        /// <param name="sender">Clicked object</param>
        /// <param name="e">Event arguments</param>
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // Set before Close so the FormClosing handler reports OK instead of Cancel.
            accepted = true;
            Close();
        }

        /// <summary>
        /// Handler for when the user hits the cancel button
        /// </summary>
        /// <param name="sender">Clicked object</param>
        /// <param name="e">Event arguments</param>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Event handler for when the dialog is closing
        /// </summary>
        /// <param name="sender">Dialog</param>
        /// <param name="e">Event arguments</param>
        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close path runs through here, including the title-bar close button, so only an
            // explicit accept yields OK.
            if (accepted)
            {
                // Application settings are saved on accept only; a cancelled dialog leaves them
                // unsaved.
                Settings.Default.Save();
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Intercepts keystrokes if they are the accept or cancel keys, closing the form either way
        /// </summary>
        /// <param name="msg">Message</param>
        /// <param name="keyData">Keystroke</param>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam carries the virtual-key code.
            int keyCode = msg.WParam.ToInt32();
            if (keyCode == (int)Keys.Enter)
            {
                // Accept
                accepted = true;
                Close();
            }
            else if (keyCode == (int)Keys.Escape)
            {
                // Cancel
                Close();
            }
            // The key is still passed to the base class after Close has been requested.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Handler for when the window is shown, this sets the focus to the verification key text box
        /// </summary>
        /// <param name="sender">Form</param>
        /// <param name="e">Event arguments</param>
        private void LoginForm_Load(object sender, EventArgs e)
        {
            // Setting ActiveControl in Load lets the user type the key straight away without
            // clicking the box.
            ActiveControl = TEXT_VERIFICATIONKEY;
        }

        /// <summary>
        /// Handler for the verification key text box receiving a key press
        /// </summary>
        /// <param name="sender">Text box</param>
        /// <param name="e">Event arguments</param>
        private void VerificationKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace are let through so the entry stays editable;
            // any other non-digit key press is dropped.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
        }
        #endregion

        #region Dispose and InitializeComponent

        /// <summary>
        /// Dispose of the form
        /// </summary>
        /// <param name="disposing">Whether or not the form is being disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the form and its components
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginForm));
            BUTTON_OK = new Button();
            BUTTON_CANCEL = new Button();
            LABEL_LABEL = new Label();
            TEXT_VERIFICATIONKEY = new TextBox();
            LABEL_EXAMPLE = new Label();
            SuspendLayout();
            // 
            // BUTTON_OK
            // 
            BUTTON_OK.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            BUTTON_OK.Font = new Font(LazyStringTable.GetText10(), 8.25F);
            BUTTON_OK.Location = new Point(113, 80);
            BUTTON_OK.Name = LazyStringTable.GetText6();
            BUTTON_OK.Size = new Size(75, 23);
            BUTTON_OK.TabIndex = 1;
            BUTTON_OK.Text = LazyStringTable.GetText7();
            BUTTON_OK.UseVisualStyleBackColor = true;
            BUTTON_OK.Click += new EventHandler(ButtonOk_Click);
            // 
            // BUTTON_CANCEL
            // 
            BUTTON_CANCEL.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            BUTTON_CANCEL.Font = new Font(LazyStringTable.GetText10(), 8.25F);
            BUTTON_CANCEL.Location = new Point(194, 80);
            BUTTON_CANCEL.Name = LazyStringTable.GetText8();
            BUTTON_CANCEL.Size = new Size(75, 23);
            BUTTON_CANCEL.TabIndex = 2;
            BUTTON_CANCEL.Text = LazyStringTable.GetText9();
            BUTTON_CANCEL.UseVisualStyleBackColor = true;
            BUTTON_CANCEL.Click += new EventHandler(ButtonCancel_Click);
            // 
            // LABEL_LABEL
            // 
            LABEL_LABEL.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            LABEL_LABEL.AutoSize = true;
            LABEL_LABEL.Location = new Point(9, 47);
            LABEL_LABEL.Margin = new Padding(2, 0, 2, 0);
            LABEL_LABEL.Name = LazyStringTable.GetText123();
            LABEL_LABEL.Size = new Size(59, 13);
            LABEL_LABEL.TabIndex = 3;
            LABEL_LABEL.Text = LazyStringTable.GetText124();
            // 
            // TEXT_VERIFICATIONKEY
            // 
            TEXT_VERIFICATIONKEY.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            TEXT_VERIFICATIONKEY.Font = new Font(LazyStringTable.GetText125(), 10F, FontStyle.Bold);
            TEXT_VERIFICATIONKEY.Location = new Point(194, 43);
            TEXT_VERIFICATIONKEY.Margin = new Padding(2);
            TEXT_VERIFICATIONKEY.Name = LazyStringTable.GetText126();
            TEXT_VERIFICATIONKEY.PasswordChar = '#';
            TEXT_VERIFICATIONKEY.Size = new Size(75, 23);
            TEXT_VERIFICATIONKEY.TabIndex = 4;
            TEXT_VERIFICATIONKEY.TextAlign = HorizontalAlignment.Center;
            TEXT_VERIFICATIONKEY.KeyPress += new KeyPressEventHandler(VerificationKey_KeyPress);
            // 
            // LABEL_EXAMPLE
            // 
            LABEL_EXAMPLE.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            LABEL_EXAMPLE.Font = new Font(LazyStringTable.GetText127(), 8.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            LABEL_EXAMPLE.Location = new Point(9, 6);
            LABEL_EXAMPLE.Margin = new Padding(2, 0, 2, 0);
            LABEL_EXAMPLE.Name = LazyStringTable.GetText128();
            LABEL_EXAMPLE.Size = new Size(261, 17);
            LABEL_EXAMPLE.TabIndex = 5;
            LABEL_EXAMPLE.Text = LazyStringTable.GetText129();
            LABEL_EXAMPLE.TextAlign = ContentAlignment.TopCenter;
            // 
            // LoginForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(281, 115);
            Controls.Add(LABEL_EXAMPLE);
            Controls.Add(TEXT_VERIFICATIONKEY);
            Controls.Add(LABEL_LABEL);
            Controls.Add(BUTTON_CANCEL);
            Controls.Add(BUTTON_OK);
            Font = new Font(LazyStringTable.GetText10(), 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject(LazyStringTable.GetText16());
            MaximizeBox = false;
            MinimizeBox = false;
            Name = LazyStringTable.GetText130();
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = LazyStringTable.GetText131();
            FormClosing += new FormClosingEventHandler(LoginForm_FormClosing);
            Load += new EventHandler(LoginForm_Load);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        #region Member variables

        /// <summary>
        /// Whether or not the verification key was really entered
        /// </summary>
        private bool accepted = false;

        /// <summary>
        /// Button that confirms input
        /// </summary>
        private Button BUTTON_OK;

        /// <summary>
        /// Button that cancels input
        /// </summary>
        private Button BUTTON_CANCEL;

        /// <summary>
        /// Label that describes the input
        /// </summary>
        private Label LABEL_LABEL;

        /// <summary>
        /// TextBox for entering the verification key
        /// </summary>
        private TextBox TEXT_VERIFICATIONKEY;

        /// <summary>
        /// Label giving info about what format to enter the input
        /// </summary>
        private Label LABEL_EXAMPLE;

        #endregion
    }
}
