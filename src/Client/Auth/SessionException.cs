using System;

namespace Client.Auth
{
    /// <summary>
    /// Represents an exception that occurred because no session is available
    /// </summary>
    public class SessionException : Exception
    {
        #region Constructors

        /// <summary>
        /// Creates a new session exception
        /// </summary>
        /// <param name="message">error message</param>
        public SessionException(string message) : base(message)
        {
        }

        #endregion
    }
}
