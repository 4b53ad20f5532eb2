using System;
using System.Collections.Generic;
using Net2IOTool.Model;
using log4net;

namespace Net2IOTool.Controller
{
    /// <summary>
	/// Exception for the controller
	/// </summary>
	public class LogicException : Exception
    {
        public LogicException(string msg) : base(msg)
        {
        }
    }

    /// <summary>
    /// Business logic class for the Net2XXX DLL
    /// </summary>
    public class Net2Logic
    {
        /// <summary>
        /// Null until Connect and again after Dispose; every public call checks it first through
        /// CheckLogic.
        /// </summary>
        private Net2XS m_DB;

        public string LastErrorMessage
        {
            get 
            {
                // With no connection this returns an empty string; once connected it throws
                // Net2XSException until authenticated.
                if (m_DB == null)
                    return "";

                return m_DB.GetLastErrorMsg();
            }
        }

        /// <summary>
        /// Connects with a Net2 server
        /// </summary>
        /// <param name="host">Host name or IP address of server</param>
        /// <param name="port">Port number of server</param>
        public bool Connect(string host, int port)
        {
            // Disposes any earlier Net2XS first so reconnecting never leaves a second client open.
            Dispose();
            m_DB = new Net2XS();
            // m_DB is kept even when Connect returns false, so later calls throw Net2XSException
            // rather than LogicException.
            return m_DB.Connect(host, port);
        }

        /// <summary>
        /// Authenticates with the Net2 server
        /// </summary>
        /// <param name="userId">Operator ID</param>
        /// <param name="password">Operator password</param>
        public bool Authenticate(int userId, string password)
        {
            CheckLogic(m_DB);
            return m_DB.Authenticate(userId, password);
        }

        /// <summary>
        /// Retrieves a list of Net2 operators
        /// </summary>
        /// <returns>List of operators</returns>
        public Dictionary<int, string> GetOperatorDict()
        {
            CheckLogic(m_DB);
            return m_DB.GetOperators();
        }

        /// <summary>
        /// Gets the list IO boards
        /// </summary>
        /// <returns>List of board</returns>
        public List<IOBoardInfo> GetIOBoards()
        {
            CheckLogic(m_DB);
            return m_DB.GetIOBoards();
        }

        /// <summary>
        /// Gets the board information - details and inputs / outputs
        /// </summary>
        /// <param name="ioBoard">IO board to update</param>
        public void GetIOBoardInfo(IOBoardInfo ioBoard)
        {
            CheckLogic(m_DB);
            m_DB.GetIOBoardInfo(ioBoard);
        }

        /// <summary>
        /// Sets state of an output
        /// </summary>
        /// <param name="outputIndex">The output index number</param>
        public void SetOutput(int ioBoardId, short outputIndex, bool state)
        {
            CheckLogic(m_DB);
            m_DB.SetOutput(ioBoardId, outputIndex, state);
        }

        /// <summary>
        /// Disposes the object
        /// </summary>
        public void Dispose()
        {
            if (m_DB != null)
            {
                m_DB.Dispose();
                m_DB = null;
            }
        }

		#region Core
		/// <summary>
		/// Throws LogicException when obj is null, that is before Connect or after Dispose.
		/// </summary>
		protected void CheckLogic(object obj)
		{
			if (obj == null)
                throw new LogicException("Illegal call to logic class");
		}
        #endregion
    }
}
