namespace Net2IOTool.View
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbxIO = new System.Windows.Forms.GroupBox();
            this.gbxSetOutput = new System.Windows.Forms.GroupBox();
            this.btnSetState = new System.Windows.Forms.Button();
            this.cbxState = new System.Windows.Forms.CheckBox();
            this.lblStateLbl = new System.Windows.Forms.Label();
            this.cbxOutput = new System.Windows.Forms.ComboBox();
            this.lblOutputLbl = new System.Windows.Forms.Label();
            this.gbxState = new System.Windows.Forms.GroupBox();
            this.pbxOnline = new System.Windows.Forms.PictureBox();
            this.lblOnlineLbl = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSpinner = new System.Windows.Forms.Label();
            this.pnlIOOutputs = new Client.Auth.IOStatusPanel();
            this.pnlIOInputs = new Client.Auth.IOStatusPanel();
            this.lblOutputs = new System.Windows.Forms.Label();
            this.lblInputsLbl = new System.Windows.Forms.Label();
            this.lblNetwork = new System.Windows.Forms.Label();
            this.lblNetworkLbl = new System.Windows.Forms.Label();
            this.lblMac = new System.Windows.Forms.Label();
            this.lblLastUpdate = new System.Windows.Forms.Label();
            this.pbxResponsive = new System.Windows.Forms.PictureBox();
            this.lblMacLbl = new System.Windows.Forms.Label();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.lblLastUpdateLbl = new System.Windows.Forms.Label();
            this.lblFirmwareLbl = new System.Windows.Forms.Label();
            this.lblResponsiveLbl = new System.Windows.Forms.Label();
            this.cbxModule = new System.Windows.Forms.ComboBox();
            this.lblSelectModule = new System.Windows.Forms.Label();
            this.tmrState = new System.Windows.Forms.Timer(this.components);
            this.bgwSplash = new System.ComponentModel.BackgroundWorker();
            this.menuStrip.SuspendLayout();
            this.gbxIO.SuspendLayout();
            this.gbxSetOutput.SuspendLayout();
            this.gbxState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxResponsive)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(591, 24);
            this.menuStrip.TabIndex = 6;
            this.menuStrip.Text = "menuStrip1";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // gbxIO
            // 
            this.gbxIO.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxIO.Controls.Add(this.gbxSetOutput);
            this.gbxIO.Controls.Add(this.gbxState);
            this.gbxIO.Controls.Add(this.cbxModule);
            this.gbxIO.Controls.Add(this.lblSelectModule);
            this.gbxIO.Location = new System.Drawing.Point(0, 27);
            this.gbxIO.MinimumSize = new System.Drawing.Size(591, 446);
            this.gbxIO.Name = "gbxIO";
            this.gbxIO.Size = new System.Drawing.Size(591, 450);
            this.gbxIO.TabIndex = 7;
            this.gbxIO.TabStop = false;
            this.gbxIO.Text = "I/O";
            // 
            // gbxSetOutput
            // 
            this.gbxSetOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxSetOutput.Controls.Add(this.btnSetState);
            this.gbxSetOutput.Controls.Add(this.cbxState);
            this.gbxSetOutput.Controls.Add(this.lblStateLbl);
            this.gbxSetOutput.Controls.Add(this.cbxOutput);
            this.gbxSetOutput.Controls.Add(this.lblOutputLbl);
            this.gbxSetOutput.Location = new System.Drawing.Point(12, 332);
            this.gbxSetOutput.Name = "gbxSetOutput";
            this.gbxSetOutput.Size = new System.Drawing.Size(567, 106);
            this.gbxSetOutput.TabIndex = 3;
            this.gbxSetOutput.TabStop = false;
            this.gbxSetOutput.Text = "Set Output";
            // 
            // btnSetState
            // 
            this.btnSetState.Location = new System.Drawing.Point(149, 60);
            this.btnSetState.Name = "btnSetState";
            this.btnSetState.Size = new System.Drawing.Size(75, 23);
            this.btnSetState.TabIndex = 16;
            this.btnSetState.Text = "Set state";
            this.btnSetState.UseVisualStyleBackColor = true;
            this.btnSetState.Click += new System.EventHandler(this.btnSetState_Click);
            // 
            // cbxState
            // 
            this.cbxState.AutoSize = true;
            this.cbxState.Location = new System.Drawing.Point(102, 65);
            this.cbxState.Name = "cbxState";
            this.cbxState.Size = new System.Drawing.Size(15, 14);
            this.cbxState.TabIndex = 15;
            this.cbxState.UseVisualStyleBackColor = true;
            // 
            // lblStateLbl
            // 
            this.lblStateLbl.AutoSize = true;
            this.lblStateLbl.Location = new System.Drawing.Point(15, 66);
            this.lblStateLbl.Name = "lblStateLbl";
            this.lblStateLbl.Size = new System.Drawing.Size(35, 13);
            this.lblStateLbl.TabIndex = 14;
            this.lblStateLbl.Text = "State:";
            // 
            // cbxOutput
            // 
            this.cbxOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOutput.FormattingEnabled = true;
            this.cbxOutput.Location = new System.Drawing.Point(100, 28);
            this.cbxOutput.Name = "cbxOutput";
            this.cbxOutput.Size = new System.Drawing.Size(457, 21);
            this.cbxOutput.TabIndex = 13;
            // 
            // lblOutputLbl
            // 
            this.lblOutputLbl.AutoSize = true;
            this.lblOutputLbl.Location = new System.Drawing.Point(15, 31);
            this.lblOutputLbl.Name = "lblOutputLbl";
            this.lblOutputLbl.Size = new System.Drawing.Size(42, 13);
            this.lblOutputLbl.TabIndex = 12;
            this.lblOutputLbl.Text = "Output:";
            // 
            // gbxState
            // 
            this.gbxState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxState.Controls.Add(this.pbxOnline);
            this.gbxState.Controls.Add(this.lblOnlineLbl);
            this.gbxState.Controls.Add(this.lblStatus);
            this.gbxState.Controls.Add(this.label2);
            this.gbxState.Controls.Add(this.lblSpinner);
            this.gbxState.Controls.Add(this.pnlIOOutputs);
            this.gbxState.Controls.Add(this.pnlIOInputs);
            this.gbxState.Controls.Add(this.lblOutputs);
            this.gbxState.Controls.Add(this.lblInputsLbl);
            this.gbxState.Controls.Add(this.lblNetwork);
            this.gbxState.Controls.Add(this.lblNetworkLbl);
            this.gbxState.Controls.Add(this.lblMac);
            this.gbxState.Controls.Add(this.lblLastUpdate);
            this.gbxState.Controls.Add(this.pbxResponsive);
            this.gbxState.Controls.Add(this.lblMacLbl);
            this.gbxState.Controls.Add(this.lblFirmware);
            this.gbxState.Controls.Add(this.lblLastUpdateLbl);
            this.gbxState.Controls.Add(this.lblFirmwareLbl);
            this.gbxState.Controls.Add(this.lblResponsiveLbl);
            this.gbxState.Location = new System.Drawing.Point(12, 62);
            this.gbxState.Name = "gbxState";
            this.gbxState.Size = new System.Drawing.Size(567, 264);
            this.gbxState.TabIndex = 2;
            this.gbxState.TabStop = false;
            this.gbxState.Text = "State";
            // 
            // pbxOnline
            // 
            this.pbxOnline.Location = new System.Drawing.Point(287, 17);
            this.pbxOnline.Name = "pbxOnline";
            this.pbxOnline.Size = new System.Drawing.Size(24, 24);
            this.pbxOnline.TabIndex = 18;
            this.pbxOnline.TabStop = false;
            // 
            // lblOnlineLbl
            // 
            this.lblOnlineLbl.AutoSize = true;
            this.lblOnlineLbl.Location = new System.Drawing.Point(202, 24);
            this.lblOnlineLbl.Name = "lblOnlineLbl";
            this.lblOnlineLbl.Size = new System.Drawing.Size(40, 13);
            this.lblOnlineLbl.TabIndex = 17;
            this.lblOnlineLbl.Text = "Online:";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(97, 103);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(51, 13);
            this.lblStatus.TabIndex = 16;
            this.lblStatus.Text = "unknown";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Status:";
            // 
            // lblSpinner
            // 
            this.lblSpinner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpinner.AutoSize = true;
            this.lblSpinner.Location = new System.Drawing.Point(543, 17);
            this.lblSpinner.Name = "lblSpinner";
            this.lblSpinner.Size = new System.Drawing.Size(13, 13);
            this.lblSpinner.TabIndex = 14;
            this.lblSpinner.Text = "--";
            // 
            // pnlIOOutputs
            // 
            this.pnlIOOutputs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlIOOutputs.Location = new System.Drawing.Point(100, 216);
            this.pnlIOOutputs.Name = "pnlIOOutputs";
            this.pnlIOOutputs.Size = new System.Drawing.Size(204, 28);
            this.pnlIOOutputs.TabIndex = 13;
            // 
            // pnlIOInputs
            // 
            this.pnlIOInputs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlIOInputs.Location = new System.Drawing.Point(100, 181);
            this.pnlIOInputs.Name = "pnlIOInputs";
            this.pnlIOInputs.Size = new System.Drawing.Size(204, 28);
            this.pnlIOInputs.TabIndex = 12;
            // 
            // lblOutputs
            // 
            this.lblOutputs.AutoSize = true;
            this.lblOutputs.Location = new System.Drawing.Point(15, 219);
            this.lblOutputs.Name = "lblOutputs";
            this.lblOutputs.Size = new System.Drawing.Size(47, 13);
            this.lblOutputs.TabIndex = 11;
            this.lblOutputs.Text = "Outputs:";
            // 
            // lblInputsLbl
            // 
            this.lblInputsLbl.AutoSize = true;
            this.lblInputsLbl.Location = new System.Drawing.Point(15, 186);
            this.lblInputsLbl.Name = "lblInputsLbl";
            this.lblInputsLbl.Size = new System.Drawing.Size(39, 13);
            this.lblInputsLbl.TabIndex = 10;
            this.lblInputsLbl.Text = "Inputs:";
            // 
            // lblNetwork
            // 
            this.lblNetwork.AutoSize = true;
            this.lblNetwork.Location = new System.Drawing.Point(97, 155);
            this.lblNetwork.Name = "lblNetwork";
            this.lblNetwork.Size = new System.Drawing.Size(51, 13);
            this.lblNetwork.TabIndex = 9;
            this.lblNetwork.Text = "unknown";
            // 
            // lblNetworkLbl
            // 
            this.lblNetworkLbl.AutoSize = true;
            this.lblNetworkLbl.Location = new System.Drawing.Point(15, 155);
            this.lblNetworkLbl.Name = "lblNetworkLbl";
            this.lblNetworkLbl.Size = new System.Drawing.Size(50, 13);
            this.lblNetworkLbl.TabIndex = 8;
            this.lblNetworkLbl.Text = "Network:";
            // 
            // lblMac
            // 
            this.lblMac.AutoSize = true;
            this.lblMac.Location = new System.Drawing.Point(97, 129);
            this.lblMac.Name = "lblMac";
            this.lblMac.Size = new System.Drawing.Size(51, 13);
            this.lblMac.TabIndex = 7;
            this.lblMac.Text = "unknown";
            // 
            // lblLastUpdate
            // 
            this.lblLastUpdate.AutoSize = true;
            this.lblLastUpdate.Location = new System.Drawing.Point(97, 77);
            this.lblLastUpdate.Name = "lblLastUpdate";
            this.lblLastUpdate.Size = new System.Drawing.Size(51, 13);
            this.lblLastUpdate.TabIndex = 6;
            this.lblLastUpdate.Text = "unknown";
            // 
            // pbxResponsive
            // 
            this.pbxResponsive.Location = new System.Drawing.Point(100, 17);
            this.pbxResponsive.Name = "pbxResponsive";
            this.pbxResponsive.Size = new System.Drawing.Size(24, 24);
            this.pbxResponsive.TabIndex = 5;
            this.pbxResponsive.TabStop = false;
            // 
            // lblMacLbl
            // 
            this.lblMacLbl.AutoSize = true;
            this.lblMacLbl.Location = new System.Drawing.Point(15, 129);
            this.lblMacLbl.Name = "lblMacLbl";
            this.lblMacLbl.Size = new System.Drawing.Size(33, 13);
            this.lblMacLbl.TabIndex = 4;
            this.lblMacLbl.Text = "MAC:";
            // 
            // lblFirmware
            // 
            this.lblFirmware.AutoSize = true;
            this.lblFirmware.Location = new System.Drawing.Point(97, 52);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(51, 13);
            this.lblFirmware.TabIndex = 3;
            this.lblFirmware.Text = "unknown";
            // 
            // lblLastUpdateLbl
            // 
            this.lblLastUpdateLbl.AutoSize = true;
            this.lblLastUpdateLbl.Location = new System.Drawing.Point(15, 77);
            this.lblLastUpdateLbl.Name = "lblLastUpdateLbl";
            this.lblLastUpdateLbl.Size = new System.Drawing.Size(66, 13);
            this.lblLastUpdateLbl.TabIndex = 2;
            this.lblLastUpdateLbl.Text = "Last update:";
            // 
            // lblFirmwareLbl
            // 
            this.lblFirmwareLbl.AutoSize = true;
            this.lblFirmwareLbl.Location = new System.Drawing.Point(15, 52);
            this.lblFirmwareLbl.Name = "lblFirmwareLbl";
            this.lblFirmwareLbl.Size = new System.Drawing.Size(52, 13);
            this.lblFirmwareLbl.TabIndex = 1;
            this.lblFirmwareLbl.Text = "Firmware:";
            // 
            // lblResponsiveLbl
            // 
            this.lblResponsiveLbl.AutoSize = true;
            this.lblResponsiveLbl.Location = new System.Drawing.Point(15, 24);
            this.lblResponsiveLbl.Name = "lblResponsiveLbl";
            this.lblResponsiveLbl.Size = new System.Drawing.Size(66, 13);
            this.lblResponsiveLbl.TabIndex = 0;
            this.lblResponsiveLbl.Text = "Responsive:";
            // 
            // cbxModule
            // 
            this.cbxModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxModule.FormattingEnabled = true;
            this.cbxModule.Location = new System.Drawing.Point(112, 24);
            this.cbxModule.Name = "cbxModule";
            this.cbxModule.Size = new System.Drawing.Size(467, 21);
            this.cbxModule.TabIndex = 1;
            this.cbxModule.SelectedIndexChanged += new System.EventHandler(this.cbxModule_SelectedIndexChanged);
            // 
            // lblSelectModule
            // 
            this.lblSelectModule.AutoSize = true;
            this.lblSelectModule.Location = new System.Drawing.Point(12, 27);
            this.lblSelectModule.Name = "lblSelectModule";
            this.lblSelectModule.Size = new System.Drawing.Size(77, 13);
            this.lblSelectModule.TabIndex = 0;
            this.lblSelectModule.Text = "Select module:";
            // 
            // tmrState
            // 
            this.tmrState.Enabled = true;
            this.tmrState.Interval = 1000;
            this.tmrState.Tick += new System.EventHandler(this.tmrState_Tick);
            // 
            // bgwSplash
            // 
            this.bgwSplash.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSplash_DoWork);
            this.bgwSplash.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSplash_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 477);
            this.Controls.Add(this.gbxIO);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Net2IOTool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.gbxIO.ResumeLayout(false);
            this.gbxIO.PerformLayout();
            this.gbxSetOutput.ResumeLayout(false);
            this.gbxSetOutput.PerformLayout();
            this.gbxState.ResumeLayout(false);
            this.gbxState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxResponsive)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.GroupBox gbxIO;
        private System.Windows.Forms.GroupBox gbxState;
        private System.Windows.Forms.Label lblResponsiveLbl;
        private System.Windows.Forms.ComboBox cbxModule;
        private System.Windows.Forms.Label lblSelectModule;
        private System.Windows.Forms.Label lblFirmwareLbl;
        private System.Windows.Forms.Label lblLastUpdateLbl;
        private System.Windows.Forms.Label lblOutputs;
        private System.Windows.Forms.Label lblInputsLbl;
        private System.Windows.Forms.Label lblNetwork;
        private System.Windows.Forms.Label lblNetworkLbl;
        private System.Windows.Forms.Label lblMac;
        private System.Windows.Forms.Label lblLastUpdate;
        private System.Windows.Forms.PictureBox pbxResponsive;
        private System.Windows.Forms.Label lblMacLbl;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.Timer tmrState;
        private System.Windows.Forms.GroupBox gbxSetOutput;
        private System.Windows.Forms.Button btnSetState;
        private System.Windows.Forms.CheckBox cbxState;
        private System.Windows.Forms.Label lblStateLbl;
        private System.Windows.Forms.ComboBox cbxOutput;
        private System.Windows.Forms.Label lblOutputLbl;
        private Client.Auth.IOStatusPanel pnlIOOutputs;
        private Client.Auth.IOStatusPanel pnlIOInputs;
        private System.ComponentModel.BackgroundWorker bgwSplash;
        private System.Windows.Forms.Label lblSpinner;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pbxOnline;
        private System.Windows.Forms.Label lblOnlineLbl;

    }
}
