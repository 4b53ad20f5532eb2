/*
 * Modal pick-one dialog. The caller assigns Options, which rebuilds a two-column grid of radio
 * buttons with the first one checked, then shows the form and reads Selected afterwards. OK and
 * Enter set the accepted flag before closing; Cancel, Escape or any other close leave it false.
 * FormClosing turns that flag into DialogResult.OK or Cancel and saves Settings.Default only on
 * OK.
 */
using Net2IOTool.Properties;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Net2IOTool.DAOs;
using Strings;

namespace Client.Auth
{
    /// <summary>
    /// 选择窗口
    /// 
    /// 用于让用户从多个选项中选择一个
    /// </summary>
    public class ChoiceForm : Form
    {
        #region Member Variables

        /// <summary>
        /// 组件容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 单选框列表
        /// </summary>
        private System.Collections.Generic.List<RadioButton> radioButtons = new System.Collections.Generic.List<RadioButton>();


        #endregion

        /// <summary>
        /// 设置选项
        /// </summary>
        public List<string> Options
        {
            // A null list throws at the second foreach after the old buttons have already been
            // removed. An empty list leaves no buttons, and Selected then throws on
            // radioButtons[0].
            set
            {
                // 删除所有单选框
                foreach (RadioButton btn in radioButtons)
                {
                    Controls.Remove(btn);
                }
                // Clearing resets the count that AddRadioButton uses for positions, so a new set
                // starts again at the top left.
                radioButtons.Clear();
                // 添加单选框
                foreach (string key in value)
                {
                    AddRadioButton(key);
                }
            }
        }

        /// <summary>
        /// 获取选中的选项
        /// </summary>
        public string Selected
        {
            get
            {
                // 获取选中的选项名称
                foreach (var radio in radioButtons)
                {
                    // All buttons share this form as parent, so checking one clears the others and
                    // at most one matches. The returned text is the string that was given to
                    // Options.
                    if (radio.Checked)
                        return radio.Text;
                }
                // 默认返回第一个选项
                return radioButtons[0].Text;
            }
        }

        #region Constructors

        /// <summary>
        /// Creates a new choice dialog
        /// </summary>
        public ChoiceForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// 确认处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, because FormClosing reads it to choose the
            // result.
            accepted = true;
            Close();
        }

        /// <summary>
        /// 取消处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 窗口关闭处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChoiceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close path runs through here, including the window's close box, which leaves
            // accepted false and yields Cancel.
            if (accepted)
            {
                // Settings are persisted only on acceptance, so a cancelled dialog writes nothing.
                Settings.Default.Save();
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 按键处理函数
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter and Escape both close the form, but only Enter confirms.
            int keyCode = msg.WParam.ToInt32();
            // WParam holds the virtual-key code. Enter accepts wherever the focus is, even when it
            // is on the Cancel button.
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
            // The key still goes to base processing after Close has been requested.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// 添加单选框
        /// </summary>
        /// <param name="text"></param>
        private void AddRadioButton(string text)
        {
            RadioButton button = new RadioButton();
            button.Text = text;
            button.Parent = this;
            // Buttons fill two columns row by row. The count before adding picks the column (even
            // 22, odd 180), and count / 2 picks the row, spaced 30 pixels apart from top 6. The
            // third option (count 2) lands at 22, 36 and the fourth at 180, 36.
            button.Left = radioButtons.Count % 2 == 0 ? 22 : 180;
            button.Top = 6 + (radioButtons.Count / 2) * 30;
            // Checking the first button gives Selected a real choice even if the user touches
            // nothing.
            if (radioButtons.Count == 0)
                button.Checked = true;
            radioButtons.Add(button);
            Controls.Add(button);
        }

        #endregion
        #region Dispose and InitializeComponent

        /// <summary>
        /// Dispose of the form
        /// </summary>
        /// <param name="disposing">Whether or not the form is being disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Only the explicit Dispose path disposes the container; the base call always runs.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChoiceForm));
            BUTTON_OK = new System.Windows.Forms.Button();
            BUTTON_CANCEL = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // BUTTON_OK
            // 
            BUTTON_OK.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            BUTTON_OK.Font = new Font(LazyStringTable.GetText10(), 8.25F);
            BUTTON_OK.Location = new Point(115, 72);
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
            BUTTON_CANCEL.Location = new Point(197, 72);
            BUTTON_CANCEL.Name = LazyStringTable.GetText8();
            BUTTON_CANCEL.Size = new Size(75, 23);
            BUTTON_CANCEL.TabIndex = 2;
            BUTTON_CANCEL.Text = LazyStringTable.GetText9();
            BUTTON_CANCEL.UseVisualStyleBackColor = true;
            BUTTON_CANCEL.Click += new EventHandler(ButtonCancel_Click);
            // 
            // ChoiceForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(286, 108);
            Controls.Add(BUTTON_CANCEL);
            Controls.Add(BUTTON_OK);
            Font = new Font(LazyStringTable.GetText10(), 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject(LazyStringTable.GetText16());
            MaximizeBox = false;
            MinimizeBox = false;
            Name = LazyStringTable.GetText132();
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = LazyStringTable.GetText133();
            FormClosing += new FormClosingEventHandler(ChoiceForm_FormClosing);
            ResumeLayout(false);

        }

        #endregion
        #region Member variables

        /// <summary>
        /// Whether or not the choice was confirmed
        /// </summary>
        private bool accepted = false;

        /// <summary>
        /// 确认按钮
        /// </summary>
        private System.Windows.Forms.Button BUTTON_OK;

        /// <summary>
        /// 取消按钮
        /// </summary>
        private System.Windows.Forms.Button BUTTON_CANCEL;

        #endregion
    }
}
