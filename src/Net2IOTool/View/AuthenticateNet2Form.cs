using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Net2IOTool.View
{
    /// <summary>
    /// Asks which Net2 operator signs in, and the operator's password
    /// </summary>
    public partial class AuthenticateNet2Form : Form
    {
        private List<KeyValuePair<int, string>> m_Users = new List<KeyValuePair<int, string>>();

        public AuthenticateNet2Form()
        {
            InitializeComponent();
        }

        public string Host
        {
            set { Text = String.Format("Authenticate to Net2 at {0}", value); }
        }

        public int SelectedId { get { return m_Users[cbxOperator.SelectedIndex].Key; } }
        public string SelectedName { get { return m_Users[cbxOperator.SelectedIndex].Value; } }
        public string Password { get { return txtPassword.Text; } }

        /// <summary>
        /// Fills the operator list and selects the operator who signed in last, else the first one
        /// </summary>
        /// <param name="users">Operator names by operator ID</param>
        public void SetUsers(Dictionary<int, string> users)
        {
            m_Users = new List<KeyValuePair<int, string>>(users);
            cbxOperator.Items.Clear();
            foreach (KeyValuePair<int, string> user in m_Users)
                cbxOperator.Items.Add(user.Value);
            if (cbxOperator.Items.Count > 0)
                cbxOperator.SelectedIndex = Math.Max(0, m_Users.FindIndex(u => u.Key == Properties.Settings.Default.Net2UserId));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Net2UserId = SelectedId;
            Properties.Settings.Default.Save();
        }
    }
}
