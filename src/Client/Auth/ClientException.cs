using System;

namespace Client.Auth
{
    /// <summary>
    /// Represents an exception that occurred as the result of interacting with the IO tool itself
    /// </summary>
    public class ClientException : Exception
    {
        #region Constructors

        /// <summary>
        /// Creates a new IO tool exception
        /// </summary>
        /// <param name="message">error message</param>
        public ClientException(string message) : base(message)
        {
        }

        #endregion
    }
}
