using System;

namespace Alrinia.Common.Service.Renlanix.FileParser
{
    /// <summary>
    /// Exception for signalling invalid file fomat.
    /// </summary>
    public class ActuatorControlFileFormatException : Exception
    {
        /// <summary>
        /// Constructs an exception.
        /// </summary>
        public ActuatorControlFileFormatException()
        {
        }

        /// <summary>
        /// Constructs an exception with a message. The message will be stored internally.
        /// </summary>
        /// <param name="message"></param>
        public ActuatorControlFileFormatException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructs an exception with a message and an inner exception. <br/>
        /// Both message and inner exception will be stored internally.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public ActuatorControlFileFormatException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
