/*
 * Main window of a client that signs in to a server and watches the IO boards the server lists.
 * Once the form is shown, Connect runs host choice, connection, login and an optional challenge
 * step, then fills the board list. Disconnect ends the session and puts the form back to its logo
 * view. A one-second timer polls the selected board through the shared authService and redraws its
 * state, LEDs and output list, and button1 sends a relay command for the chosen output. During
 * Load a splash AboutForm stays open for three seconds, held by a background worker.
 */
using log4net;
using Net2IOTool.DAOs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Client.Auth
{
    public class MainForm : Form
    {
        /// <summary>
        /// Built once in the constructor from all four assembly version parts, and reused as the
        /// about form's centre text.
        /// </summary>
        private string versionText;

        // Created here, not after InitializeComponent: under Mono the form's auto-scaling already
        // raises Resize there, which centres the logo.
        private readonly Label lblLogo = new Label();
        /// <summary>
        /// Live session object. Connecta sets it and Disconnect sets it back to null, so it is null
        /// whenever the form is in its logo view.
        /// </summary>
        private AuthService authService;

        /// <summary>
        /// Created in Form1_Load and reused by the About menu item, which only makes its close
        /// button visible.
        /// </summary>
        private AboutForm aboutForm;
        private int spinnerStep;
        /// <summary>
        /// Starts at -1, the same ID as the placeholder board entry, so the first poll of any real
        /// board counts as a new board in timer1_Tick.
        /// </summary>
        private int selectedBoardId = -1;

        public MainForm()
        {
            // Must run first, because the menu, panels, timer and group boxes used below are all
            // created inside it.
            InitializeComponent();
            var assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;
            versionText = string.Format(Strings.LazyStringTable.GetText38(),
                assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build, assemblyVersion.Revision);
            log.Info(Strings.LazyStringTable.GetText39());
            log.InfoFormat(Strings.LazyStringTable.GetText40(), versionText);
            // The title shows only major, minor and build, while versionText also has the
            // revision.
            Text = string.Format(Strings.LazyStringTable.GetText41(), assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build);

            lblLogo.Text = Strings.LazyStringTable.GetText42();
            lblLogo.AutoSize = true;
            lblLogo.Visible = true;
            Controls.Add(lblLogo);

            // Until a connection succeeds, only the menu and the centred logo are visible.
            panMain.Visible = false;
            grpState.Visible = false;
            grpIo.Visible = false;

            CentralizaLogotipo();
        }

        /// <summary>
        /// Central switch between the logo view and the connected view, used by both Connect and
        /// Disconnect. The menu text set here is the value mnuConnect_Click later compares against
        /// to choose connect or disconnect.
        /// </summary>
        private void DefineVisibilidadeDosControles(bool isConnected)
        {
            this.mnuConnect.Text = isConnected ? Strings.LazyStringTable.GetText43() : Strings.LazyStringTable.GetText27();

            this.lblLogo.Visible = !isConnected;
            this.panMain.Visible = isConnected;

            // Both detail groups are hidden on every switch, so nothing from an earlier board
            // stays on screen until a board is picked again.
            this.grpState.Visible = false;
            this.grpIo.Visible = false;

            if (isConnected)
                this.CarregaPlacas();
        }
        private void CentralizaLogotipo()
        {
            // Integer division centres the label. With the 591x477 client area and a 100x20 label,
            // left is (591-100)/2 = 245 and top is (477-20)/2 = 228.
            int left = (this.ClientSize.Width - this.lblLogo.Width) / 2;
            int top = (this.ClientSize.Height - this.lblLogo.Height) / 2;
            this.lblLogo.Left = left;
            this.lblLogo.Top = top;
        }
        private void Connect()
        {
            // Drops any earlier session first, so a reconnect from the menu never leaves two
            // services open.
            Disconnect();

            // Stays false if Connecta throws, so the finally block below tears the session down
            // after the error message has been shown.
            bool success = false;
            try
            {
                success = Connecta();
            }
            catch (Exception e)
            {
                ExibeMensagem(e.Message);
            }
            finally
            {
                if (!success)
                    Disconnect();
                else
                    DefineVisibilidadeDosControles(true);
            }
        }

        private bool Connecta()
        {
            // A new service is created before the host dialog. If that dialog is cancelled,
            // Connect's cleanup still finds an object to disconnect.
            authService = new AuthService();

            ServerSettingsForm dlgip = new ServerSettingsForm();
            if (dlgip.ShowDialog() != DialogResult.OK)
                return false;

            bool connected;
            using (new WaitCursor2())
            {
                // The port is fixed at 8443. A failure thrown here is outside the try below and
                // reaches the catch in Connect, which shows the exception text.
                connected = authService.Connect(dlgip.GetHost(), dlgip.GetAllowSelfSigned(), 8443);
            }

            if (!connected)
            {
                this.ExibeMensagem(string.Format(Strings.LazyStringTable.GetText44(), dlgip.GetHost()));
                return false;
            }


            LoginForm2 dlgauth = new LoginForm2();
            dlgauth.SetTitle(dlgip.GetHost());
            if (dlgauth.ShowDialog() != DialogResult.OK)
                return false;

            using (new WaitCursor2())
            {
                try
                {
                    // A null challenge means no second step is asked for, and the code falls
                    // straight through to the end of the block. A challenge without a token is
                    // turned into an exception carrying the service's last error.
                    var challenge = authService.RequestChallenge(dlgauth.GetUserName(), dlgauth.GetPassword());
                    if (challenge != null)
                    {
                        if (challenge.UserChallengeToken is null)
                            throw new Exception(authService.LastError);

                        string challengeType;
                        // With several challenge types the user chooses one. With a single type it
                        // is taken as is. An empty list makes the index throw, and the catch below
                        // reports that as a failed login.
                        if (challenge.UserChallengeTypes.Count > 1)
                        {
                            ChoiceForm dlgch = new ChoiceForm();
                            dlgch.Options = challenge.UserChallengeTypes;
                            if (dlgch.ShowDialog() != DialogResult.OK)
                                return false;

                            challengeType = dlgch.Selected;
                        }
                        else
                        {
                            challengeType = challenge.UserChallengeTypes[0];
                        }

                        authService.SubmitChallengeType(challenge.UserChallengeToken, challengeType);

                        // The same dialog is reused: its Password is preset with the challenge
                        // type, and whatever it holds after OK is sent as the challenge code.
                        LoginForm dlgchr = new LoginForm();
                        dlgchr.Password = challengeType;
                        if (dlgchr.ShowDialog() != DialogResult.OK)
                            return false;

                        authService.SubmitChallengeCode(challenge.UserChallengeToken, dlgchr.Password);
                    }

                    authService.Logout();
                }
                catch (Exception e)
                {
                    log.Error(e);
                    this.ExibeMensagem(string.Format(Strings.LazyStringTable.GetText45(), dlgauth.GetUserName()));
                    return false;
                }
            }

            return true;
        }

        private void Disconnect()
        {
            // Safe to call repeatedly, because the service is cleared after its first Disconnect.
            if (authService != null)
            {
                authService.Disconnect();
                authService = null;
            }

            this.DefineVisibilidadeDosControles(false);
        }

        /// <summary>
        /// Logs at debug level, then blocks on a modal error box.
        /// </summary>
        private void ExibeMensagem(string message)
        {
            log.Debug(string.Format(Strings.LazyStringTable.GetText46(), message));
            MessageBox.Show(message, Strings.LazyStringTable.GetText47(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void CarregaPlacas()
        {
            List<IOBoardInfo> iOBoardInfoList = authService.GetIOBoards();

            cobBoards.Items.Clear();
            // Entry 0 is a placeholder with ID -1. The selection handler treats index 0 as no
            // board, so the server is never polled for it.
            cobBoards.Items.Add(new IOBoardInfo { ID = -1, Name = Strings.LazyStringTable.GetText48() });

            log.Debug(Strings.LazyStringTable.GetText49());
            foreach (IOBoardInfo info in iOBoardInfoList)
            {
                cobBoards.Items.Add(info);
                log.DebugFormat(Strings.LazyStringTable.GetText50(), info.ID, info.Name);
            }

            // Clear leaves no selection, so setting index 0 fires cobBoards_SelectedIndexChanged,
            // which keeps the detail groups hidden until the user picks a board.
            cobBoards.SelectedIndex = 0;
        }        
        /// <summary>
        /// Drives a four-step indicator on lblSpinner. Each successful refresh cycles the step 1,
        /// 2, 3, 0, 1 and so on, so a changing glyph shows the loop is alive. Failure shows a fixed
        /// red text and leaves the step counter where it was.
        /// </summary>
        private void UpdateSpinner(bool isRefreshOk)
        {
            string spinText;
            if (isRefreshOk)
            {
                spinnerStep++;
                // The field starts at 0, so the first successful poll shows the step-1 text, while
                // the designer starts the label on the step-0 text.
                if (spinnerStep > 3)
                    spinnerStep = 0;

                switch (spinnerStep)
                {
                    case 1: spinText = Strings.LazyStringTable.GetText51(); break;
                    case 2: spinText = Strings.LazyStringTable.GetText52(); break;
                    case 3: spinText = Strings.LazyStringTable.GetText53(); break;
                    default: spinText = Strings.LazyStringTable.GetText54(); break;
                }
            }
            else
            {
                spinText = Strings.LazyStringTable.GetText55();
            }
            lblSpinner.Text = spinText;
            lblSpinner.ForeColor = isRefreshOk ? SystemColors.ControlText : Color.Red;
        }

        /// <summary>
        /// Reports whether cobOutput must be refilled: it returns true if the number of items
        /// differs from the polled outputs or any name at the same position differs. For example, 4
        /// outputs against 3 items returns true at once, and equal lists return false, which keeps
        /// the user's selection.
        /// </summary>
        private bool ListaStatusMudou(List<IOState> outputs)
        {
            if (cobOutput.Items.Count != outputs.Count)
                return true;

            for (int i = 0; i < outputs.Count; i++)
            {
                if (!outputs[i].Name.Equals(((IOState)cobOutput.Items[i]).Name))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Fixed mapping from the board's numeric status to a label and colour. For example, 100 is
        /// drawn in the normal control colour, 40 in blue, and 20, 1000 or any unlisted value in
        /// red.
        /// </summary>
        private StatusDisplay GetBoardStatus(int boardStatus)
        {
            switch (boardStatus)
            {
                case 20: return new StatusDisplay(Strings.LazyStringTable.GetText56(), Color.Red);
                case 40: return new StatusDisplay(Strings.LazyStringTable.GetText57(), Color.Blue);
                case 100: return new StatusDisplay(Strings.LazyStringTable.GetText58(), SystemColors.ControlText);
                case 1000: return new StatusDisplay(Strings.LazyStringTable.GetText59(), Color.Red);
                default: return new StatusDisplay(Strings.LazyStringTable.GetText60(), Color.Red);
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The worker only sleeps 3000 ms. Its completion closes the splash below, so
            // ShowDialog holds Load for about three seconds.
            backgroundWorker1.RunWorkerAsync();
            aboutForm = new AboutForm(Strings.LazyStringTable.GetText61());
            aboutForm.CloseButtonVisible = false;
            aboutForm.CenterInfoText = versionText;
            aboutForm.ShowDialog();
        }
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(3000);
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            aboutForm.Close();
        }
        private void mnuConnect_Click(object sender, EventArgs e)
        {
            // The connect text is the one the designer and the disconnected view both put on this
            // item. Any other text means a session is open, so the click disconnects.
            if (this.mnuConnect.Text.Equals(Strings.LazyStringTable.GetText27()))
                Connect();
            else
                Disconnect();
        }
        private void ToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            aboutForm.CloseButtonVisible = true;
            aboutForm.ShowDialog();
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the server session before the form goes away.
            Disconnect();

            log.Info(Strings.LazyStringTable.GetText62());
        }
        private void Form1_Shown(object sender, EventArgs e)
        {            
            // Runs after Load has returned, so the login dialogs only appear once the splash has
            // closed.
            Connect();
        }
        private void Form1_Resize(object sender, EventArgs e)
        {
            this.CentralizaLogotipo();
        }
        /// <summary>
        /// Only grpState is shown here. grpIo is hidden until the timer has polled the chosen
        /// board and found outputs, so the switch never acts on the board polled before.
        /// </summary>
        private void cobBoards_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cobBoards.SelectedIndex == 0)
            {
                grpState.Visible = false;
                grpIo.Visible = false;
                return;
            }

            grpIo.Visible = false;
            grpState.Visible = true;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Refresh only while connected and with a real board picked. Placeholder entry 0 hides
            // grpState, so this guard also keeps its ID of -1 away from the server.
            if (panMain.Visible && grpState.Visible)
            {
                // Disabled while the refresh runs and re-enabled in finally, so polling carries on
                // even after a failed refresh.
                this.timer1.Enabled = false;

                try
                {
                    IOBoardInfo boardInfo = (IOBoardInfo)this.cobBoards.SelectedItem;

                    // The stored ID is compared before it is overwritten, so switching boards
                    // forces the output list to be rebuilt.
                    bool novaPlaca = selectedBoardId != boardInfo.ID;
                    this.selectedBoardId = boardInfo.ID.Value;

                    this.authService.RefreshBoardState(boardInfo);

                    // A null IsBound or IsOnline is shown the same as false.
                    this.imgPlacaBinded.Image = (boardInfo.IsBound ?? false) ? Net2IOTool.Properties.Resources.ok : Net2IOTool.Properties.Resources.not_ok;
                    this.imgPlaca2vivo.Image = (boardInfo.IsOnline ?? false) ? Net2IOTool.Properties.Resources.ok : Net2IOTool.Properties.Resources.not_ok;
                    this.lblFirmware.Text = boardInfo.Firmware;
                    this.lblBoardMac.Text = boardInfo.Mac;
                    // Without a last-update time, the label shows the same placeholder text the
                    // designer starts it with.
                    this.lblLastUpdate.Text = boardInfo.LastUpdate.HasValue ? boardInfo.LastUpdate.Value.ToString(Strings.LazyStringTable.GetText64()) : Strings.LazyStringTable.GetText63();

                    StatusDisplay status = GetBoardStatus(boardInfo.Status);
                    this.lblBoardStatus.Text = status.GetText();
                    this.lblBoardStatus.ForeColor = status.GetColor();

                    this.lblBoardIP.Text = string.Format(Strings.LazyStringTable.GetText65(), boardInfo.IPAddress, boardInfo.NetworkMask, boardInfo.Gateway);

                    inputsPanel.Visible = boardInfo.Inputs.Count > 0;
                    // LED positions are 1-based, so list element i goes to LED i + 1.
                    inputsPanel.ShowLeds(boardInfo.Inputs.Count);
                    for (int i = 0; i < boardInfo.Inputs.Count; i++)
                        inputsPanel.SetLedState(i + 1, boardInfo.Inputs[i]);

                    outputsPanel.Visible = boardInfo.Outputs.Count > 0;
                    outputsPanel.ShowLeds(boardInfo.Outputs.Count);
                    for (int i = 0; i < boardInfo.Outputs.Count; i++)
                        outputsPanel.SetLedState(i + 1, boardInfo.Outputs[i]);

                    // The IO group follows the outputs panel, so a board with no outputs never
                    // offers the relay controls.
                    grpIo.Visible = outputsPanel.Visible;
                    if (grpIo.Visible)
                    {
                        // The list is rebuilt only for a new board or a changed set of output
                        // names. Otherwise the user's current selection survives each one-second
                        // poll.
                        if (novaPlaca || this.ListaStatusMudou(boardInfo.Outputs))
                        {
                            this.cobOutput.Items.Clear();
                            foreach (IOState saida in boardInfo.Outputs)
                            {
                                this.cobOutput.Items.Add(saida);
                            }

                            if (this.cobOutput.Items.Count > 0)
                                this.cobOutput.SelectedIndex = 0;
                        }
                    }

                    UpdateSpinner(true);
                }
                catch (Exception ex)
                {
                    // Only the message is logged. The spinner turns red, and the next tick tries
                    // again.
                    log.Error(ex.Message);
                    UpdateSpinner(false);
                }
                finally
                {
                    timer1.Enabled = true;
                }
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Errors from the relay call are logged and shown to the user, and the form stays
            // connected.
            try
            {
                log.InfoFormat(Strings.LazyStringTable.GetText66(), selectedBoardId, cobOutput.SelectedIndex, checkBox1.Checked);

                // The output is addressed by its position in cobOutput, which matches the order of
                // boardInfo.Outputs when the list was filled. With nothing selected, the index is
                // -1 and is passed on unchanged.
                authService.SetRelay(selectedBoardId, (short)cobOutput.SelectedIndex, checkBox1.Checked);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                ExibeMensagem(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns timer1, which was created with it, so disposing it stops the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// Designer layout and event wiring. timer1 starts enabled with a 1000 ms interval, so it
        /// ticks from the start, but timer1_Tick does nothing until panMain and grpState are both
        /// visible.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.panMain = new System.Windows.Forms.GroupBox();
            this.grpIo = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lblStateLabel = new System.Windows.Forms.Label();
            this.cobOutput = new System.Windows.Forms.ComboBox();
            this.lblOutputLabel = new System.Windows.Forms.Label();
            this.grpState = new System.Windows.Forms.GroupBox();
            this.imgPlaca2vivo = new System.Windows.Forms.PictureBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.lblBoardStatus = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblSpinner = new System.Windows.Forms.Label();
            this.outputsPanel = new IOStatusPanel();
            this.inputsPanel = new IOStatusPanel();
            this.lblBoardOutputsLabel = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.lblBoardIP = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.lblBoardMac = new System.Windows.Forms.Label();
            this.lblLastUpdate = new System.Windows.Forms.Label();
            this.imgPlacaBinded = new System.Windows.Forms.PictureBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.cobBoards = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.panMain.SuspendLayout();
            this.grpIo.SuspendLayout();
            this.grpState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPlaca2vivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPlacaBinded)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuConnect,
            this.ToolStripMenuItem3});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = Strings.LazyStringTable.GetText67();
            this.menuStrip1.Size = new System.Drawing.Size(591, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = Strings.LazyStringTable.GetText68();
            // 
            // mnuConnect
            // 
            this.mnuConnect.Name = Strings.LazyStringTable.GetText69();
            this.mnuConnect.Size = new System.Drawing.Size(64, 20);
            this.mnuConnect.Text = Strings.LazyStringTable.GetText27();
            this.mnuConnect.Click += new System.EventHandler(this.mnuConnect_Click);
            // 
            // ToolStripMenuItem3
            // 
            this.ToolStripMenuItem3.Name = Strings.LazyStringTable.GetText70();
            this.ToolStripMenuItem3.Size = new System.Drawing.Size(52, 20);
            this.ToolStripMenuItem3.Text = Strings.LazyStringTable.GetText71();
            this.ToolStripMenuItem3.Click += new System.EventHandler(this.ToolStripMenuItem3_Click);
            // 
            // panMain
            // 
            this.panMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panMain.Controls.Add(this.grpIo);
            this.panMain.Controls.Add(this.grpState);
            this.panMain.Controls.Add(this.cobBoards);
            this.panMain.Controls.Add(this.Label3);
            this.panMain.Location = new System.Drawing.Point(0, 28);
            this.panMain.MinimumSize = new System.Drawing.Size(591, 446);
            this.panMain.Name = Strings.LazyStringTable.GetText72();
            this.panMain.Size = new System.Drawing.Size(591, 450);
            this.panMain.TabIndex = 7;
            this.panMain.TabStop = false;
            this.panMain.Text = Strings.LazyStringTable.GetText73();
            // 
            // grpIo
            // 
            this.grpIo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpIo.Controls.Add(this.button1);
            this.grpIo.Controls.Add(this.checkBox1);
            this.grpIo.Controls.Add(this.lblStateLabel);
            this.grpIo.Controls.Add(this.cobOutput);
            this.grpIo.Controls.Add(this.lblOutputLabel);
            this.grpIo.Location = new System.Drawing.Point(12, 332);
            this.grpIo.Name = Strings.LazyStringTable.GetText74();
            this.grpIo.Size = new System.Drawing.Size(567, 106);
            this.grpIo.TabIndex = 3;
            this.grpIo.TabStop = false;
            this.grpIo.Text = Strings.LazyStringTable.GetText75();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(149, 60);
            this.button1.Name = Strings.LazyStringTable.GetText76();
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 16;
            this.button1.Text = Strings.LazyStringTable.GetText77();
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(102, 65);
            this.checkBox1.Name = Strings.LazyStringTable.GetText78();
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 15;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // lblStateLabel
            // 
            this.lblStateLabel.AutoSize = true;
            this.lblStateLabel.Location = new System.Drawing.Point(15, 66);
            this.lblStateLabel.Name = Strings.LazyStringTable.GetText79();
            this.lblStateLabel.Size = new System.Drawing.Size(35, 13);
            this.lblStateLabel.TabIndex = 14;
            this.lblStateLabel.Text = Strings.LazyStringTable.GetText80();
            // 
            // cobOutput
            // 
            this.cobOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cobOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobOutput.FormattingEnabled = true;
            this.cobOutput.Location = new System.Drawing.Point(100, 28);
            this.cobOutput.Name = Strings.LazyStringTable.GetText81();
            this.cobOutput.Size = new System.Drawing.Size(457, 21);
            this.cobOutput.TabIndex = 13;
            // 
            // lblOutputLabel
            // 
            this.lblOutputLabel.AutoSize = true;
            this.lblOutputLabel.Location = new System.Drawing.Point(15, 31);
            this.lblOutputLabel.Name = Strings.LazyStringTable.GetText82();
            this.lblOutputLabel.Size = new System.Drawing.Size(42, 13);
            this.lblOutputLabel.TabIndex = 12;
            this.lblOutputLabel.Text = Strings.LazyStringTable.GetText83();
            // 
            // grpState
            // 
            this.grpState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpState.Controls.Add(this.imgPlaca2vivo);
            this.grpState.Controls.Add(this.Label16);
            this.grpState.Controls.Add(this.lblBoardStatus);
            this.grpState.Controls.Add(this.lblStatus);
            this.grpState.Controls.Add(this.lblSpinner);
            this.grpState.Controls.Add(this.outputsPanel);
            this.grpState.Controls.Add(this.inputsPanel);
            this.grpState.Controls.Add(this.lblBoardOutputsLabel);
            this.grpState.Controls.Add(this.Label10);
            this.grpState.Controls.Add(this.lblBoardIP);
            this.grpState.Controls.Add(this.Label6);
            this.grpState.Controls.Add(this.lblBoardMac);
            this.grpState.Controls.Add(this.lblLastUpdate);
            this.grpState.Controls.Add(this.imgPlacaBinded);
            this.grpState.Controls.Add(this.Label13);
            this.grpState.Controls.Add(this.lblFirmware);
            this.grpState.Controls.Add(this.Label2);
            this.grpState.Controls.Add(this.Label1);
            this.grpState.Controls.Add(this.Label4);
            this.grpState.Location = new System.Drawing.Point(12, 62);
            this.grpState.Name = Strings.LazyStringTable.GetText84();
            this.grpState.Size = new System.Drawing.Size(567, 264);
            this.grpState.TabIndex = 2;
            this.grpState.TabStop = false;
            this.grpState.Text = Strings.LazyStringTable.GetText85();
            // 
            // imgPlaca2vivo
            // 
            this.imgPlaca2vivo.Location = new System.Drawing.Point(287, 17);
            this.imgPlaca2vivo.Name = Strings.LazyStringTable.GetText86();
            this.imgPlaca2vivo.Size = new System.Drawing.Size(24, 24);
            this.imgPlaca2vivo.TabIndex = 18;
            this.imgPlaca2vivo.TabStop = false;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(202, 24);
            this.Label16.Name = Strings.LazyStringTable.GetText87();
            this.Label16.Size = new System.Drawing.Size(40, 13);
            this.Label16.TabIndex = 17;
            this.Label16.Text = Strings.LazyStringTable.GetText88();
            // 
            // lblBoardStatus
            // 
            this.lblBoardStatus.AutoSize = true;
            this.lblBoardStatus.Location = new System.Drawing.Point(97, 103);
            this.lblBoardStatus.Name = Strings.LazyStringTable.GetText89();
            this.lblBoardStatus.Size = new System.Drawing.Size(51, 13);
            this.lblBoardStatus.TabIndex = 16;
            this.lblBoardStatus.Text = Strings.LazyStringTable.GetText63();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(15, 103);
            this.lblStatus.Name = Strings.LazyStringTable.GetText4();
            this.lblStatus.Size = new System.Drawing.Size(40, 13);
            this.lblStatus.TabIndex = 15;
            this.lblStatus.Text = Strings.LazyStringTable.GetText90();
            // 
            // lblSpinner
            // 
            this.lblSpinner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpinner.AutoSize = true;
            this.lblSpinner.Location = new System.Drawing.Point(543, 17);
            this.lblSpinner.Name = Strings.LazyStringTable.GetText91();
            this.lblSpinner.Size = new System.Drawing.Size(13, 13);
            this.lblSpinner.TabIndex = 14;
            this.lblSpinner.Text = Strings.LazyStringTable.GetText54();
            // 
            // outputsPanel
            // 
            this.outputsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.outputsPanel.Location = new System.Drawing.Point(100, 216);
            this.outputsPanel.Name = Strings.LazyStringTable.GetText92();
            this.outputsPanel.Size = new System.Drawing.Size(204, 28);
            this.outputsPanel.TabIndex = 13;
            // 
            // inputsPanel
            // 
            this.inputsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.inputsPanel.Location = new System.Drawing.Point(100, 181);
            this.inputsPanel.Name = Strings.LazyStringTable.GetText93();
            this.inputsPanel.Size = new System.Drawing.Size(204, 28);
            this.inputsPanel.TabIndex = 12;
            // 
            // lblBoardOutputsLabel
            // 
            this.lblBoardOutputsLabel.AutoSize = true;
            this.lblBoardOutputsLabel.Location = new System.Drawing.Point(15, 219);
            this.lblBoardOutputsLabel.Name = Strings.LazyStringTable.GetText94();
            this.lblBoardOutputsLabel.Size = new System.Drawing.Size(47, 13);
            this.lblBoardOutputsLabel.TabIndex = 11;
            this.lblBoardOutputsLabel.Text = Strings.LazyStringTable.GetText95();
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(15, 186);
            this.Label10.Name = Strings.LazyStringTable.GetText96();
            this.Label10.Size = new System.Drawing.Size(39, 13);
            this.Label10.TabIndex = 10;
            this.Label10.Text = Strings.LazyStringTable.GetText97();
            // 
            // lblBoardIP
            // 
            this.lblBoardIP.AutoSize = true;
            this.lblBoardIP.Location = new System.Drawing.Point(97, 155);
            this.lblBoardIP.Name = Strings.LazyStringTable.GetText98();
            this.lblBoardIP.Size = new System.Drawing.Size(51, 13);
            this.lblBoardIP.TabIndex = 9;
            this.lblBoardIP.Text = Strings.LazyStringTable.GetText63();
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(15, 155);
            this.Label6.Name = Strings.LazyStringTable.GetText99();
            this.Label6.Size = new System.Drawing.Size(50, 13);
            this.Label6.TabIndex = 8;
            this.Label6.Text = Strings.LazyStringTable.GetText100();
            // 
            // lblBoardMac
            // 
            this.lblBoardMac.AutoSize = true;
            this.lblBoardMac.Location = new System.Drawing.Point(97, 129);
            this.lblBoardMac.Name = Strings.LazyStringTable.GetText101();
            this.lblBoardMac.Size = new System.Drawing.Size(51, 13);
            this.lblBoardMac.TabIndex = 7;
            this.lblBoardMac.Text = Strings.LazyStringTable.GetText63();
            // 
            // lblLastUpdate
            // 
            this.lblLastUpdate.AutoSize = true;
            this.lblLastUpdate.Location = new System.Drawing.Point(97, 77);
            this.lblLastUpdate.Name = Strings.LazyStringTable.GetText102();
            this.lblLastUpdate.Size = new System.Drawing.Size(51, 13);
            this.lblLastUpdate.TabIndex = 6;
            this.lblLastUpdate.Text = Strings.LazyStringTable.GetText63();
            // 
            // imgPlacaBinded
            // 
            this.imgPlacaBinded.Location = new System.Drawing.Point(100, 17);
            this.imgPlacaBinded.Name = Strings.LazyStringTable.GetText103();
            this.imgPlacaBinded.Size = new System.Drawing.Size(24, 24);
            this.imgPlacaBinded.TabIndex = 5;
            this.imgPlacaBinded.TabStop = false;
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(15, 129);
            this.Label13.Name = Strings.LazyStringTable.GetText104();
            this.Label13.Size = new System.Drawing.Size(33, 13);
            this.Label13.TabIndex = 4;
            this.Label13.Text = Strings.LazyStringTable.GetText105();
            // 
            // lblFirmware
            // 
            this.lblFirmware.AutoSize = true;
            this.lblFirmware.Location = new System.Drawing.Point(97, 52);
            this.lblFirmware.Name = Strings.LazyStringTable.GetText106();
            this.lblFirmware.Size = new System.Drawing.Size(51, 13);
            this.lblFirmware.TabIndex = 3;
            this.lblFirmware.Text = Strings.LazyStringTable.GetText63();
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(15, 77);
            this.Label2.Name = Strings.LazyStringTable.GetText107();
            this.Label2.Size = new System.Drawing.Size(66, 13);
            this.Label2.TabIndex = 2;
            this.Label2.Text = Strings.LazyStringTable.GetText108();
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(15, 52);
            this.Label1.Name = Strings.LazyStringTable.GetText109();
            this.Label1.Size = new System.Drawing.Size(52, 13);
            this.Label1.TabIndex = 1;
            this.Label1.Text = Strings.LazyStringTable.GetText110();
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(15, 24);
            this.Label4.Name = Strings.LazyStringTable.GetText111();
            this.Label4.Size = new System.Drawing.Size(41, 13);
            this.Label4.TabIndex = 0;
            this.Label4.Text = Strings.LazyStringTable.GetText112();
            // 
            // cobBoards
            // 
            this.cobBoards.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cobBoards.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobBoards.FormattingEnabled = true;
            this.cobBoards.Location = new System.Drawing.Point(112, 24);
            this.cobBoards.Name = Strings.LazyStringTable.GetText113();
            this.cobBoards.Size = new System.Drawing.Size(467, 21);
            this.cobBoards.TabIndex = 1;
            this.cobBoards.SelectedIndexChanged += new System.EventHandler(this.cobBoards_SelectedIndexChanged);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(12, 27);
            this.Label3.Name = Strings.LazyStringTable.GetText114();
            this.Label3.Size = new System.Drawing.Size(77, 13);
            this.Label3.TabIndex = 0;
            this.Label3.Text = Strings.LazyStringTable.GetText115();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 477);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Strings.LazyStringTable.GetText16())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Strings.LazyStringTable.GetText116();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Strings.LazyStringTable.GetText61();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panMain.ResumeLayout(false);
            this.panMain.PerformLayout();
            this.grpIo.ResumeLayout(false);
            this.grpIo.PerformLayout();
            this.grpState.ResumeLayout(false);
            this.grpState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPlaca2vivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPlacaBinded)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Pairs a status text with the colour used to draw it, as returned by GetBoardStatus.
        /// </summary>
        private class StatusDisplay
        {
            private string text;
            private Color color;
            public string GetText()
            {
                return text;
            }
            public void SetText(string value)
            {
                text = value;
            }
            public Color GetColor()
            {
                return color;
            }
            public void SetColor(Color value)
            {
                color = value;
            }
            public StatusDisplay(string Texto, Color CorTexto)
            {
                this.SetText(Texto);
                this.SetColor(CorTexto);
            }
        }

        #region Variáveis
        /// <summary>
        /// One logger shared by every instance of the form.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MainForm));

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuConnect;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem3;
        private System.Windows.Forms.GroupBox panMain;
        private System.Windows.Forms.GroupBox grpState;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.ComboBox cobBoards;
        private System.Windows.Forms.GroupBox grpIo;
        private System.Windows.Forms.Label lblStateLabel;
        private System.Windows.Forms.ComboBox cobOutput;
        private System.Windows.Forms.Label lblOutputLabel;
        private System.Windows.Forms.Label lblBoardOutputsLabel;
        private System.Windows.Forms.Label Label10;
        private System.Windows.Forms.Label lblBoardIP;
        private System.Windows.Forms.Label Label6;
        private System.Windows.Forms.Label lblBoardMac;
        private System.Windows.Forms.Label lblLastUpdate;
        private System.Windows.Forms.PictureBox imgPlacaBinded;
        private System.Windows.Forms.Label Label13;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label Label4;
        private System.Windows.Forms.PictureBox imgPlaca2vivo;
        private System.Windows.Forms.Label Label16;
        private System.Windows.Forms.Label lblBoardStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblSpinner;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBox1;
        private IOStatusPanel outputsPanel;
        private IOStatusPanel inputsPanel;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        #endregion
        #endregion
    }
}
