using System;

namespace FenlaNor.Common.Exceptions
{
    /// <summary>
    /// Base exception of the FenlaNor.Common.Exceptions namespace: an error raised by the
    /// application's own code rather than by the framework or the database.
    /// </summary>
    [Serializable]
    public class FenlaNorException : Exception
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public FenlaNorException()
            : base()
        {
        }

        /// <summary>
        /// Constructor with a message
        /// </summary>
        /// <param name="message"></param>
        public FenlaNorException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor with a message and the exception that caused this one
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public FenlaNorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
