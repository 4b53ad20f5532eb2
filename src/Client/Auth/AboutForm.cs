/*
 * Borderless about dialog built in code: InitializeComponent creates a white panel holding a logo,
 * three gray text labels, a build-version label, a clickable mail image, a clickable open-source
 * label and an OK button. The version string passed to the constructor is kept in a field and
 * shown only when the Load event fires, which also centers it horizontally. The two setters let
 * the caller hide the OK button or replace the middle info text after construction. The mail image
 * and the open-source label each hand a string from LazyStringTable to Process.Start.
 */
using Net2IOTool.Properties;
using System;
using System.Drawing;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using Strings;

namespace Client.Auth
{
    /// <summary>
    /// Dialog that shows information about the program
    /// </summary>
    public class AboutForm : Form
    {
        #region Member variables

        /// <summary>
        /// Container for components contained in this form
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// 设置确认按钮是否可见
        /// </summary>
        public bool CloseButtonVisible
        {
            // The OK button is the only control in this class wired to Close, and the form has no
            // border, so hiding the button leaves closing the form to the caller.
            set { BUTTON_OK.Visible = value; }
        }

        /// <summary>
        /// 设置中间信息标签的文字
        /// </summary>
        public string CenterInfoText
        {
            // Overwrites the design-time text; the label is AutoSize, so its width follows the new
            // text.
            set { LABEL_INFO.Text = value; }
        }


        #region Constructors

        /// <summary>
        /// Creates a new about box
        /// </summary>
        /// <param name="version">build version</param>
        public AboutForm(string version)
        {
            // The version is stored before the controls exist and is written into the label only
            // in AboutForm_Load, so it appears once the form is shown.
            buildVersion = version;
            InitializeComponent();
            // Must come after InitializeComponent, because IMG_MAIL and LABEL_OPENSOURCE are null
            // until that call creates them.
            new ToolTip().SetToolTip(IMG_MAIL, LazyStringTable.GetText134());
            new ToolTip().SetToolTip(LABEL_OPENSOURCE, LazyStringTable.GetText135());
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Handler for when the form is being loaded
        /// </summary>
        /// <param name="sender">Form</param>
        /// <param name="e">Event arguments</param>
        private void AboutForm_Load(object sender, EventArgs e)
        {
            // Display the build version and center the label along the width
            LABEL_BUILDVERSION.Text = buildVersion;
            // Integer centering against the form width. With the design sizes, a 679-pixel form
            // and a 648-pixel label give (679 - 648) / 2 = 15.
            LABEL_BUILDVERSION.Left = (Width - LABEL_BUILDVERSION.Width) / 2;
        }

        /// <summary>
        /// Handler for when the user hits the OK button
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">Event arguments</param>
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handler for when the user clicks the link to the open-source page
        /// </summary>
        /// <param name="sender">Link label</param>
        /// <param name="e">Event arguments</param>
        private void LabelOpenSource_Click(object sender, EventArgs e)
        {
            // Process.Start hands the string to the shell, which opens it with its default
            // handler. An exception from Start is not caught here.
            Process.Start(LazyStringTable.GetText136());
        }

        /// <summary>
        /// Handler for the user clicking the image to send an email
        /// </summary>
        /// <param name="sender">Image</param>
        /// <param name="e">Event arguments</param>
        private void ImageMail_Click(object sender, EventArgs e)
        {
            Process.Start(LazyStringTable.GetText137());
        }

        #endregion

        #region Dispose and InitializeComponent

        /// <summary>
        /// Dispose of the form
        /// </summary>
        /// <param name="disposing">Whether or not the form is being disposed</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the explicit Dispose path, where disposing is
            // true; the base call always runs.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            PNL_MAIN = new System.Windows.Forms.Panel();
            IMG_MAIL = new System.Windows.Forms.PictureBox();
            LABEL_NW = new System.Windows.Forms.Label();
            LABEL_INFO = new System.Windows.Forms.Label();
            LABEL_INFORMATIONS = new System.Windows.Forms.Label();
            BUTTON_OK = new System.Windows.Forms.Button();
            LABEL_BUILDVERSION = new System.Windows.Forms.Label();
            LABEL_OPENSOURCE = new System.Windows.Forms.Label();
            PICTURE_LOGO = new System.Windows.Forms.PictureBox();

            PNL_MAIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(IMG_MAIL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PICTURE_LOGO)).BeginInit();
            SuspendLayout();
            // 
            // PNL_MAIN
            // 
            PNL_MAIN.BackColor = System.Drawing.Color.White;
            PNL_MAIN.Controls.Add(IMG_MAIL);
            PNL_MAIN.Controls.Add(LABEL_NW);
            PNL_MAIN.Controls.Add(LABEL_INFO);
            PNL_MAIN.Controls.Add(LABEL_INFORMATIONS);
            PNL_MAIN.Controls.Add(BUTTON_OK);
            PNL_MAIN.Controls.Add(LABEL_BUILDVERSION);
            PNL_MAIN.Controls.Add(LABEL_OPENSOURCE);
            PNL_MAIN.Controls.Add(PICTURE_LOGO);
            PNL_MAIN.Location = new Point(3, 3);
            PNL_MAIN.Name = LazyStringTable.GetText138();
            PNL_MAIN.Size = new Size(673, 310);
            PNL_MAIN.TabIndex = 0;
            // 
            // IMG_MAIL
            // 
            IMG_MAIL.Cursor = Cursors.Hand;
            IMG_MAIL.Image = Resources.mail;
            IMG_MAIL.Location = new Point(577, 219);
            IMG_MAIL.Name = LazyStringTable.GetText139();
            IMG_MAIL.Size = new Size(48, 44);
            IMG_MAIL.TabIndex = 18;
            IMG_MAIL.TabStop = false;
            IMG_MAIL.Click += new EventHandler(ImageMail_Click);
            // 
            // LABEL_NW
            // 
            LABEL_NW.AutoSize = true;
            LABEL_NW.Font = new Font(LazyStringTable.GetText140(), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LABEL_NW.ForeColor = Color.Gray;
            LABEL_NW.Location = new Point(538, 133);
            LABEL_NW.Name = LazyStringTable.GetText2();
            LABEL_NW.Size = new Size(124, 19);
            LABEL_NW.TabIndex = 17;
            LABEL_NW.Text = LazyStringTable.GetText141();
            // 
            // LABEL_INFO
            // 
            LABEL_INFO.AutoSize = true;
            LABEL_INFO.Font = new Font(LazyStringTable.GetText140(), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LABEL_INFO.ForeColor = Color.Gray;
            LABEL_INFO.Location = new Point(153, 133);
            LABEL_INFO.Name = LazyStringTable.GetText142();
            LABEL_INFO.Size = new Size(29, 19);
            LABEL_INFO.TabIndex = 16;
            LABEL_INFO.Text = LazyStringTable.GetText143();
            // 
            // LABEL_INFORMATIONS
            // 
            LABEL_INFORMATIONS.AutoSize = true;
            LABEL_INFORMATIONS.Font = new Font(LazyStringTable.GetText140(), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LABEL_INFORMATIONS.ForeColor = Color.Gray;
            LABEL_INFORMATIONS.Location = new Point(10, 133);
            LABEL_INFORMATIONS.Name = LazyStringTable.GetText19();
            LABEL_INFORMATIONS.Size = new Size(137, 19);
            LABEL_INFORMATIONS.TabIndex = 15;
            LABEL_INFORMATIONS.Text = LazyStringTable.GetText144();
            // 
            // BUTTON_OK
            // 
            BUTTON_OK.Font = new Font(LazyStringTable.GetText140(), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BUTTON_OK.Location = new Point(301, 267);
            BUTTON_OK.Name = LazyStringTable.GetText145();
            BUTTON_OK.Size = new Size(75, 33);
            BUTTON_OK.TabIndex = 14;
            BUTTON_OK.Text = LazyStringTable.GetText146();
            BUTTON_OK.UseVisualStyleBackColor = true;
            BUTTON_OK.Click += new EventHandler(ButtonOk_Click);
            // 
            // LABEL_BUILDVERSION
            // 
            LABEL_BUILDVERSION.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            LABEL_BUILDVERSION.Font = new Font(LazyStringTable.GetText140(), 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LABEL_BUILDVERSION.ForeColor = Color.Gray;
            LABEL_BUILDVERSION.Location = new Point(14, 183);
            LABEL_BUILDVERSION.Name = LazyStringTable.GetText147();
            LABEL_BUILDVERSION.Size = new Size(648, 33);
            LABEL_BUILDVERSION.TabIndex = 13;
            LABEL_BUILDVERSION.Text = LazyStringTable.GetText148();
            LABEL_BUILDVERSION.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LABEL_OPENSOURCE
            // 
            LABEL_OPENSOURCE.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            LABEL_OPENSOURCE.AutoSize = true;
            LABEL_OPENSOURCE.Cursor = Cursors.Hand;
            LABEL_OPENSOURCE.Font = new Font(LazyStringTable.GetText140(), 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LABEL_OPENSOURCE.ForeColor = Color.Gray;
            LABEL_OPENSOURCE.Location = new Point(243, 229);
            LABEL_OPENSOURCE.Name = LazyStringTable.GetText149();
            LABEL_OPENSOURCE.Size = new Size(191, 26);
            LABEL_OPENSOURCE.TabIndex = 12;
            LABEL_OPENSOURCE.Text = LazyStringTable.GetText150();
            LABEL_OPENSOURCE.Click += new EventHandler(LabelOpenSource_Click);
            // 
            // PICTURE_LOGO
            // 
            PICTURE_LOGO.Image = ((Image)(resources.GetObject(LazyStringTable.GetText13())));
            PICTURE_LOGO.Location = new Point(160, 10);
            PICTURE_LOGO.Name = LazyStringTable.GetText14();
            PICTURE_LOGO.Size = new Size(352, 120);
            PICTURE_LOGO.TabIndex = 11;
            PICTURE_LOGO.TabStop = false;
            // 
            // AboutForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Gray;
            ClientSize = new Size(679, 316);
            Controls.Add(PNL_MAIN);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject(LazyStringTable.GetText16());
            Name = LazyStringTable.GetText151();
            StartPosition = FormStartPosition.CenterScreen;
            Text = LazyStringTable.GetText151();
            Load += new EventHandler(AboutForm_Load);
            PNL_MAIN.ResumeLayout(false);
            PNL_MAIN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(IMG_MAIL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PICTURE_LOGO)).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #region Member variables

        /// <summary>
        /// 构建版本号
        /// </summary>
        private String buildVersion;

        /// <summary>
        /// 主面板
        /// </summary>
        private System.Windows.Forms.Panel PNL_MAIN;

        /// <summary>
        /// 电子邮件图像框
        /// </summary>
        private System.Windows.Forms.PictureBox IMG_MAIL;

        /// <summary>
        /// 右侧标签
        /// </summary>
        private System.Windows.Forms.Label LABEL_NW;

        /// <summary>
        /// 信息内容标签
        /// </summary>
        private System.Windows.Forms.Label LABEL_INFO;

        /// <summary>
        /// “信息”标签
        /// </summary>
        private System.Windows.Forms.Label LABEL_INFORMATIONS;

        /// <summary>
        /// “确认”按钮
        /// </summary>
        private System.Windows.Forms.Button BUTTON_OK;

        /// <summary>
        /// 构建版本标签
        /// </summary>
        private System.Windows.Forms.Label LABEL_BUILDVERSION;

        /// <summary>
        /// 开源标签
        /// </summary>
        private System.Windows.Forms.Label LABEL_OPENSOURCE;

        /// <summary>
        /// 图像框Logo
        /// </summary>
        private System.Windows.Forms.PictureBox PICTURE_LOGO;

        #endregion
    }
}
