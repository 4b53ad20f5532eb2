using System;
using Paxton.Net2.OemClientLibrary;
using System.Data;
using System.Collections.Generic;
using log4net;

namespace Net2IOTool.Model
{
    /// <summary>
    /// Net2 exception
    /// </summary>
    public class Net2XSException : Exception
    {
        public Net2XSException(string msg) : base(msg)
        {
        }
    }

    /// <summary>
    /// Net2 hardware interface class
    /// </summary>
    public class Net2XS
    {
        private OemClient m_Client = null;
        private string m_Password;
        private int m_UserId = -1;
        private bool m_Connected = false;
        private bool m_Authenticated = false;
        /// <summary>
        /// Serialises calls on m_Client; the connection and authentication flags are read and
        /// written outside it.
        /// </summary>
        protected object m_padlock = new object();
        private IOperators m_Operators;

        private static readonly ILog m_Logger = LogManager.GetLogger(typeof(Net2XS));

        public static int MIN_VERSION = 501;
        public bool IsConnected { get { return m_Connected; } }

        public bool IsAuthenticated { get { return m_Authenticated; } }

        /// <summary>
        /// Connects with a Net2 server
        /// </summary>
        /// <param name="host">Host name or IP address of server</param>
        /// <param name="port">Port number of server</param>
        public bool Connect(string host, int port)
		{
			m_Logger.Debug(string.Format("Connect to {0}:{1}", host, port));
			lock (m_padlock)
			{
				// A fresh client is made on every call; an earlier one is disposed first.
				Dispose();
				m_Client = new OemClient(host, port);
				m_Client.Net2ServerReconnected += Net2ServerReconnected;
				m_Client.Net2ServerDisconnected += Net2ServerDisconnected;

                // A null operator list is the only failure check, so m_Connected stays false and
                // GetOperators keeps throwing.
                m_Operators = m_Client.GetListOfOperators();
                if(m_Operators == null)
                {
                    return false;
                }

				m_Connected = true;
				m_Logger.Debug("Connect successful");
			}
			return true;
		}

		/// <summary>
		/// Only authentication is checked; a dropped connection clears m_Authenticated through
		/// Net2ServerDisconnected.
		/// </summary>
		private void CheckClient()
		{
			if (!m_Authenticated)
                throw new Net2XSException("Not authenticated to a Net2 server");
		}

        /// <summary>
        /// Retrieves a list of Net2 operators
        /// </summary>
        /// <returns>List of operators</returns>
        public Dictionary<int, string> GetOperators()
        {
            if (!m_Connected)
                throw new Net2XSException("Not connected to a Net2 server");

            return m_Operators.UsersDictionary();
        }

        /// <summary>
        /// Authenticates with the Net2 server
        /// </summary>
        /// <param name="userId">Operator ID</param>
        /// <param name="password">Operator password</param>
        public bool Authenticate(int userId, string password)
		{
			m_Logger.Debug(string.Format("Authenticate with user id: {0}", userId));
			if (!m_Connected)
                throw new Net2XSException("Not connected to a Net2 server");

			lock (m_padlock)
			{
				// A null result means rejected credentials; no operator is then signed in.
				if (m_Client.AuthenticateUser(userId, password) == null)
				{
					m_UserId = -1;
					m_Authenticated = false;
					return false;
                }

				m_UserId = userId;
				// Accepted credentials are kept so Net2ServerReconnected can sign in again with the
				// same operator.
				m_Password = password;
				m_Authenticated = true;
				m_Logger.Debug("Authentication successful");
			}
			return true;
		}

		/// <summary>
		/// Runs a Net2 database query
		/// </summary>
		/// <param name="query">SQL (Net2) query</param>
		public DataSet QueryDb(string query)
		{
			CheckClient();
			DataSet result;
			lock (m_padlock)
			{
				result = m_Client.QueryDb(query);
				// Read under the lock, so the message is this call's.
				if (result == null)
					throw new Net2XSException(m_Client.LastErrorMessage);
			}
			return result;
        }

        /// <summary>
        /// Gets the list IO boards
        /// </summary>
        /// <returns>List of board</returns>
        public List<IOBoardInfo> GetIOBoards()
        {
            List<IOBoardInfo> boards = new List<IOBoardInfo>();
            string sql = "SELECT IOBoardID, Name FROM sdk.IOBoards order by Name";
            DataSet ds = QueryDb(sql);
            if(DataSetReader.IsValid(ds))
            {
                foreach(DataRow row in ds.Tables[0].Rows)
                {
                    // .Value throws if IOBoardID is null or a non-numeric string.
                    int id = DataSetReader.GetIntField(row, 0).Value;
                    string name = DataSetReader.GetStringField(row, 1);
                    IOBoardInfo ioBoard = new IOBoardInfo(id, name);
                    boards.Add(ioBoard);
                }
            }
            return boards;
        }

        /// <summary>
        /// Gets the board information - details and inputs / outputs
        /// </summary>
        /// <param name="ioBoard">IO board to update</param>
        public void GetIOBoardInfo(IOBoardInfo ioBoard)
        {
            if (ioBoard == null)
                return;
            // get details first
            GetIOBoardDetails(ioBoard);
            // get inputs
            GetIOBoardInputs(ioBoard);
            // get outputs
            GetIOBoardOutputs(ioBoard);
        }
 
        /// <summary>
        /// Disposes the object
        /// </summary>
        public void Dispose()
        {
			try
			{
				if (m_Client != null)
				{
					m_Client.Dispose();
					m_Logger.Debug("Net2 client disposed");
				}
			}
			catch { }
			m_Client = null;
            m_UserId = -1;
        }

		public void Net2ServerDisconnected(object sender, Net2OemDisconnectedEventArgs e)
		{
			// Raised by the client library on disconnect; the flags are cleared so later calls
			// throw Net2XSException.
			m_Connected = false;
			m_Authenticated = false;
		}

		public void Net2ServerReconnected(object sender, Net2OemReconnectedEventArgs e)
		{
			// m_Connected is set first because Authenticate throws when it is false; failures are
			// swallowed so the event handler never throws. Without re-authentication the server
			// kept the sign-in, held by m_UserId.
			m_Connected = true;
			if (e.ReAuthenticationRequired)
			{
				try
				{
					Authenticate(m_UserId, m_Password);
				}
				catch {}
			}
			else
				m_Authenticated = m_UserId != -1;
		}

		/// <summary>
		/// Comverts a binary version number to a string
		/// </summary>
		/// <param name="binVersion">Binary version number from the Net2 system</param>
		/// <returns>Version number in the format ww.xx</returns>
		public static string BinVersionToStr(int binVersion)
        {
            // Integer division splits the number: 501 gives major 5 and minor 1, so "5.01"; 510
            // gives "5.10".
            int major = binVersion / 100;
            int minor = binVersion - (major * 100);
            return String.Format("{0}.{1:00}", major, minor);
        }

        /// <summary>
        /// Gets the last error message
        /// </summary>
        /// <returns>Error message string</returns>
        public string GetLastErrorMsg()
        {
			CheckClient();
            return m_Client.LastErrorMessage;
        }

        /// <summary>
        /// Gets additional information from the IO board
        /// </summary>
        /// <param name="ioBoard">IO board information</param>
        public void GetIOBoardDetails(IOBoardInfo ioBoard)
        {
            string sql = "SELECT MACAddress, IPAddress, Subnet, Gateway, LastUpdated, Version, RespondedToLastDetect, Status, Online";
            // The ID is an int, so formatting it straight into the SQL text cannot add quotes or
            // other SQL.
            sql += String.Format(" FROM sdk.IOBoards WHERE IOBoardId={0}", ioBoard.Id);
            DataSet ds = QueryDb(sql);
            // Only the first row is read; with no row the board keeps its earlier values.
            if(DataSetReader.IsValid(ds) && ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                ioBoard.Mac = DataSetReader.GetStringField(row, 0);
                ioBoard.IPAddress = DataSetReader.GetStringField(row, 1);
                ioBoard.NetworkMask = DataSetReader.GetStringField(row, 2);
                ioBoard.Gateway = DataSetReader.GetStringField(row, 3);
                ioBoard.LastUpdate = DataSetReader.GetDateField(row, 4, DateTime.MinValue);
                ioBoard.Firmware = DataSetReader.GetStringField(row, 5);
                ioBoard.IsResponsive = DataSetReader.GetBooleanField(row, 6, false);
                ioBoard.Status = DataSetReader.GetIntField(row, 7, 0);
                ioBoard.IsOnline = DataSetReader.GetBooleanField(row, 8, false);
            }
        }

        /// <summary>
        /// Gets information about the IO boards inputs
        /// </summary>
        /// <param name="ioBoard">IO Board to update</param>
        public void GetIOBoardInputs(IOBoardInfo ioBoard)
        {
            string sql = "SELECT Name, IsPressed, InputIndex";
            sql += String.Format(" FROM sdk.Inputs WHERE IOBoardId={0}", ioBoard.Id);
            sql += " ORDER BY InputIndex";

            // Cleared before the query so a failed query leaves an empty list rather than stale
            // inputs.
            ioBoard.Inputs.Clear();
            DataSet ds = QueryDb(sql);
            if(DataSetReader.IsValid(ds))
            {
                foreach(DataRow row in ds.Tables[0].Rows)
                {
                    int idx = DataSetReader.GetIntField(row, 2, -1);
                    // Default names are 1-based: index 0 shows as "Input 1"; a missing or bad
                    // index gives "unknown".
                    string defName = idx >= 0 ? String.Format("Input {0}", idx + 1) : "unknown";
                    IOState input = new IOState(
                        DataSetReader.GetStringField(row, 0, defName),
                        DataSetReader.GetBooleanField(row, 1, false));

                    ioBoard.Inputs.Add(input);
                }
            }
        }

        /// <summary>
        /// Gets information about the IO boards outputs
        /// </summary>
        /// <param name="ioBoard">IO Board to update</param>
        public void GetIOBoardOutputs(IOBoardInfo ioBoard)
        {
            string sql = "SELECT Name, IsEnergised, OutputIndex";
            sql += String.Format(" FROM sdk.Outputs WHERE IOBoardId={0}", ioBoard.Id);
            sql += " ORDER BY OutputIndex";

            // Cleared before the query so a failed query leaves an empty list rather than stale
            // outputs.
            ioBoard.Outputs.Clear();
            DataSet ds = QueryDb(sql);
            if(DataSetReader.IsValid(ds))
            {
                foreach(DataRow row in ds.Tables[0].Rows)
                {
                    int idx = DataSetReader.GetIntField(row, 2, -1);
                    string defName = idx >= 0 ? String.Format("Output {0}", idx + 1) : "unknown";
                    IOState output = new IOState(
                        DataSetReader.GetStringField(row, 0, defName),
                        DataSetReader.GetBooleanField(row, 1, false));

                    ioBoard.Outputs.Add(output);
                }
            }
        }

        /// <summary>
        /// Sets state of an output
        /// </summary>
        /// <param name="outputIndex">The output index number</param>
        public void SetOutput(int ioBoardId, short outputIndex, bool state)
        {
            CheckClient();
            lock (m_padlock)
            {
                IoBoardRelaySetting relay = new IoBoardRelaySetting();
                relay.RelayIndex = outputIndex;
                // -1 as the open duration, with the state chosen below, is what this call passes
                // for a fixed on or off setting.
                relay.RelayOpenDuration = -1;
                // On (true) maps to RelayClosed and off to RelayOpen.
                relay.RelaySetting = state ? IoBoardRelaySetting.IoBoardSettingStates.RelayClosed : IoBoardRelaySetting.IoBoardSettingStates.RelayOpen;
                if (!m_Client.ActivateIoBoardRelays(ioBoardId, new IoBoardRelaySetting[] { relay }))
                       throw new Exception(GetLastErrorMsg());
            }
        }
    }
}
