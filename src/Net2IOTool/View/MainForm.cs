/*
 * Main window that connects to a Net2 server, lets the user pick an I/O board, polls that board
 * once a second and can switch one of its outputs. Shown calls Connect, which runs a host dialog
 * and an operator login through a Net2Logic object and, on success, fills the module list. Each
 * timer tick reads the selected board and repaints the labels, input and output lights and the
 * output list. m_Logic is the shared connection, null when disconnected, and m_CurrentBoardId, set
 * by each poll, is the board that btnSetState_Click writes to. Load also runs a three-second
 * splash, closed by a background worker.
 */
using Net2IOTool.Model;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Net2IOTool.View
{
    public partial class MainForm : Form
    {
        private static readonly log4net.ILog m_Logger = log4net.LogManager.GetLogger(typeof(MainForm));

        /// <summary>
        /// Four-part assembly version, logged at start and shown on the splash and About screen.
        /// </summary>
        private string m_FullVersion;
        // Created here: Mono's auto-scaling raises Resize inside InitializeComponent.
        private Label m_PleaseConnect = new Label();
        /// <summary>
        /// Null whenever there is no connection; Disconnect disposes it and resets it.
        /// </summary>
        private Controller.Net2Logic m_Logic = null;
        /// <summary>
        /// One instance serves as both the timed splash and the About box.
        /// </summary>
        private Client.Auth.AboutForm m_SplashForm;
        /// <summary>
        /// Starts at -1 so the first poll counts as a board change; each poll overwrites it with
        /// the polled board's Id.
        /// </summary>
        private int m_CurrentBoardId = -1;
        /// <summary>
        /// Cycles 0 to 3 and picks the spinner character.
        /// </summary>
        private int m_SpinnerState = 0;

        public MainForm()
        {
            InitializeComponent();

            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            m_FullVersion = String.Format("{0}.{1}.{2}.{3}", ver.Major, ver.Minor, ver.Build, ver.Revision);

            m_Logger.Info("-------------------------------------------------------");
            m_Logger.InfoFormat("Started V{0}", m_FullVersion);
            Text = String.Format("Net2IOTool V{0}.{1}.{2}", ver.Major, ver.Minor, ver.Build);

            // Every group stays hidden until a connection succeeds; the centred prompt label shows
            // instead.
            gbxIO.Visible = false;
            gbxState.Visible = false;
            gbxSetOutput.Visible = false;
            m_PleaseConnect.Text = "Please connect!";
            m_PleaseConnect.AutoSize = true;
            m_PleaseConnect.Visible = true;
            Controls.Add(m_PleaseConnect);
            // Centres the prompt now, because no later Resize is guaranteed before the form first
            // appears.
            HandlePleasePosition();
        }

        private void ShowConnected(bool connected)
        {
            // The menu text also acts as the connection flag that connectToolStripMenuItem_Click
            // checks.
            connectToolStripMenuItem.Text = connected ? "Disconnect" : "Connect";
            m_PleaseConnect.Visible = !connected;
            gbxIO.Visible = connected;

            // Both inner groups stay hidden until a real board is picked in the module list.
            gbxState.Visible = false;
            gbxSetOutput.Visible = false;

            if (connected)
                GetIOModules();
        }

        private void HandlePleasePosition()
        {
            // Example: client width 591 and label width 91 give left = 250.
            int left = (ClientSize.Width - m_PleaseConnect.Width) / 2;
            int top = (ClientSize.Height - m_PleaseConnect.Height) / 2;
            m_PleaseConnect.Left = left;
            m_PleaseConnect.Top = top;
        }

        private void Connect()
        {
            // Drops any earlier connection and resets the view before new dialogs appear.
            Disconnect();

            bool success = false;
            try
            {
                success = SetupNet2Logic();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return;
            }
            finally
            {
                // The finally also runs after the catch returns, and success is still false then,
                // so any exception or false result disposes the half-built logic object and shows
                // the disconnected view.
                if (!success)
                    Disconnect();
                else
                    ShowConnected(true);
            }
        }

        /// <summary>
        /// Returns false if the user cancels either dialog, silently, or if connect or login fails,
        /// with an error box. m_Logic is set before any dialog so the caller's Disconnect can
        /// dispose this object on every failure path.
        /// </summary>
        private bool SetupNet2Logic()
        {
            Controller.Net2Logic logic = new Controller.Net2Logic();
            m_Logic = logic;

            Client.Auth.ServerSettingsForm frmConnect = new Client.Auth.ServerSettingsForm();
            if (frmConnect.ShowDialog() != DialogResult.OK)
                return false;

            bool success;
            using (new WaitCursor())
            {
                // The server port is fixed at 8025; only the host comes from the dialog.
                success = logic.Connect(frmConnect.GetHost(), 8025);
            }

            if (!success)
            {
                ShowError(String.Format("Failed to connect to Net2 at {0}", frmConnect.GetHost()));
                return false;
            }

            AuthenticateNet2Form frmAuth = new AuthenticateNet2Form();
            frmAuth.Host = frmConnect.GetHost();
            // The login dialog's user choices come from the operator list the server returned.
            frmAuth.SetUsers(logic.GetOperatorDict());
            if (frmAuth.ShowDialog() != DialogResult.OK)
                return false;

            using (new WaitCursor())
            {
                success = logic.Authenticate(frmAuth.SelectedId, frmAuth.Password);
            }

            if (!success)
            {
                ShowError(String.Format("Failed to authenticate to Net2 as {0}", frmAuth.SelectedName));
                m_Logger.DebugFormat("Failed to logon as '{0}'", frmAuth.SelectedName);
                return false;
            }

            return true;
        }

        private void Disconnect()
        {
            if (m_Logic != null)
            {
                m_Logic.Dispose();
                m_Logic = null;
            }
            ShowConnected(false);
        }

        private void ShowError(string msg)
        {
            m_Logger.Debug(String.Format("Error: {0}", msg));
            MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Index 0 is always a placeholder with Id -1, followed by the server's boards in the order
        /// returned. Selecting index 0 raises SelectedIndexChanged, which keeps the state groups
        /// hidden.
        /// </summary>
        private void GetIOModules()
        {
            List<IOBoardInfo> boards = m_Logic.GetIOBoards();
            cbxModule.Items.Clear();
            cbxModule.Items.Add(new IOBoardInfo(-1, "** NO I/O BOARD **"));
            m_Logger.Debug("Found modules:");
            foreach (IOBoardInfo i in boards)
            {
                cbxModule.Items.Add(i);
                m_Logger.DebugFormat("Board {0}: {1}", i.Id, i.Name);
            }
            cbxModule.SelectedIndex = 0;
        }

        /// <summary>
        /// A good poll advances the state 1, 2, 3, 0, shown as "\", "|", "/", "--", so each good
        /// poll visibly moves it. For example, state 3 becomes 4 and wraps to 0, giving "--". A
        /// failed poll shows a red "X" and leaves the state unchanged.
        /// </summary>
        private void UpdateSpinner(Boolean isOK)
        {
            string spinChar;
            if (isOK)
            {
                m_SpinnerState++;
                if (m_SpinnerState > 3) m_SpinnerState = 0;
                switch (m_SpinnerState)
                {
                    case 1: spinChar = "\\"; break;
                    case 2: spinChar = "|"; break;
                    case 3: spinChar = "/"; break;
                    default: spinChar = "--"; break;
                }
            }
            else
            {
                spinChar = "X";
            }

            lblSpinner.Text = spinChar;
            lblSpinner.ForeColor = isOK ? System.Drawing.SystemColors.ControlText : System.Drawing.Color.Red;
        }

        /// <summary>
        /// Compares by position: a count difference or any name mismatch at the same index means
        /// the list must be rebuilt. The cast holds because the tick fills this list only with
        /// IOState items.
        /// </summary>
        private bool AreOuputNamesChanged(List<IOState> states)
        {
            if (cbxOutput.Items.Count != states.Count)
                return true;

            for (var i = 0; i < states.Count; i++)
            {
                if (!states[i].Name.Equals(((IOState)cbxOutput.Items[i]).Name))
                    return true;
            }

            return false;
        }

        private class StatusTextProps
        {
            public string Text { get; set; }
            public System.Drawing.Color ForeColor { get; set; }

            public StatusTextProps(string text, System.Drawing.Color foreColor)
            {
                Text = text;
                ForeColor = foreColor;
            }
        }

        /// <summary>
        /// Any code other than 20, 40, 100 and 1000 shows as red "Unknown".
        /// </summary>
        private StatusTextProps StatusCodeToProps(int statusCode)
        {
            switch (statusCode)
            {
                case 20: return new StatusTextProps("Unconfigured", System.Drawing.Color.Red);
                case 40: return new StatusTextProps("IP configuration", System.Drawing.Color.Blue);
                case 100: return new StatusTextProps("Configured", System.Drawing.SystemColors.ControlText);
                case 1000: return new StatusTextProps("Impossible to configure", System.Drawing.Color.Red);
                default: return new StatusTextProps("Unknown", System.Drawing.Color.Red);
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The worker must start before ShowDialog, which blocks until the splash closes; the
            // worker's completion is what closes it.
            bgwSplash.RunWorkerAsync();

            m_SplashForm = new Client.Auth.AboutForm("Net2IOTool");
            m_SplashForm.CloseButtonVisible = false;
            m_SplashForm.CenterInfoText = m_FullVersion;
            m_SplashForm.ShowDialog();
        }

        private void bgwSplash_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread, so the sleep sets the splash duration without freezing the
            // UI thread.
            System.Threading.Thread.Sleep(3000);
        }

        private void bgwSplash_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            m_SplashForm.Close();
        }

        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (connectToolStripMenuItem.Text.Equals("Connect"))
            {
                Connect();
            }
            else
            {
                Disconnect();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same form is shown again, now with its close button, since no worker will close
            // it this time.
            m_SplashForm.CloseButtonVisible = true;
            m_SplashForm.ShowDialog();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Disconnect();
            m_Logger.Info("Exit application");
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Load is blocked by the modal splash, so the connect dialogs appear only after the
            // splash is gone.
            Connect();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            HandlePleasePosition();
        }

        private void cbxModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder entry, so nothing is polled or shown for it.
            if (cbxModule.SelectedIndex == 0)
            {
                gbxState.Visible = false;
                gbxSetOutput.Visible = false;
            }
            else
            {
                // The output box comes back with the next poll, which fills it for this board.
                gbxSetOutput.Visible = false;
                gbxState.Visible = true;
            }
        }

        private void tmrState_Tick(object sender, EventArgs e)
        {
            // Polls only while connected with a real board selected.
            if (gbxIO.Visible && gbxState.Visible)
            {
                // The timer is off during the poll and back on in finally, so the next tick comes
                // a full interval after this poll ends, even if it throws.
                tmrState.Enabled = false;
                try
                {
                    IOBoardInfo board = (IOBoardInfo)cbxModule.SelectedItem;
                    // True on the first poll and after every board switch; it forces the output
                    // list to be rebuilt.
                    Boolean wasSelectionChanged = m_CurrentBoardId != board.Id;
                    m_CurrentBoardId = board.Id;

                    // Fills the board object's fields in place; the lines below read them back.
                    m_Logic.GetIOBoardInfo(board);

                    pbxResponsive.Image = board.IsResponsive ? Properties.Resources.ok : Properties.Resources.not_ok;
                    pbxOnline.Image = board.IsOnline ? Properties.Resources.ok : Properties.Resources.not_ok;
                    lblFirmware.Text = board.Firmware;
                    lblMac.Text = board.Mac;
                    lblLastUpdate.Text = board.LastUpdate.ToString("yyyy-MM-dd HH:mm:ss");

                    StatusTextProps stp = StatusCodeToProps(board.Status);
                    lblStatus.Text = stp.Text;
                    lblStatus.ForeColor = stp.ForeColor;

                    lblNetwork.Text = String.Format("IP={0}, Net={1}, Gateway={2}", board.IPAddress, board.NetworkMask, board.Gateway);

                    pnlIOInputs.Visible = board.Inputs.Count > 0;
                    pnlIOInputs.ShowLeds(board.Inputs.Count);
                    // The panel's lights are 1-based, so list index 0 goes to light 1.
                    for (var i = 0; i < board.Inputs.Count; i++)
                        pnlIOInputs.SetLedState(i + 1, new DAOs.IOState { Name = board.Inputs[i].Name, State = board.Inputs[i].State });
                    pnlIOOutputs.Visible = board.Outputs.Count > 0;
                    pnlIOOutputs.ShowLeds(board.Outputs.Count);
                    for (var i = 0; i < board.Outputs.Count; i++)
                        pnlIOOutputs.SetLedState(i + 1, new DAOs.IOState { Name = board.Outputs[i].Name, State = board.Outputs[i].State });
                    // The set-output group shows only for a board with at least one output.
                    gbxSetOutput.Visible = pnlIOOutputs.Visible;

                    if (gbxSetOutput.Visible) {
                        // Rebuilding only on a board switch or a name change keeps the user's
                        // chosen output across routine polls.
                        if (wasSelectionChanged || AreOuputNamesChanged(board.Outputs)) {
                            cbxOutput.Items.Clear();
                            
                            foreach (IOState output in board.Outputs)
                                cbxOutput.Items.Add(output);
                        
                            if (cbxOutput.Items.Count > 0)
                                cbxOutput.SelectedIndex = 0;
                        }
                    }
 
                    UpdateSpinner(true);
                }
                catch (Exception ex)
                {
                    // On failure the labels keep their last values and only the spinner turns to a
                    // red X.
                    m_Logger.Error(ex.Message);
                    UpdateSpinner(false);
                }
                finally
                {
                    tmrState.Enabled = true;
                }
            }
        }

        private void btnSetState_Click(object sender, EventArgs e)
        {
            try
            {
                // The output number is the list position, which matches the board's output order
                // because the list is built from board.Outputs; the board is the one last polled.
                m_Logger.InfoFormat("Setting output: board={0}, output={1}, state={2}", m_CurrentBoardId, cbxOutput.SelectedIndex, cbxState.Checked);
                m_Logic.SetOutput(m_CurrentBoardId, (short)cbxOutput.SelectedIndex, cbxState.Checked);
            }
            catch (Exception ex)
            {
                m_Logger.Error(ex.Message);
                ShowError(ex.Message);
            }            
        }
    }
}
