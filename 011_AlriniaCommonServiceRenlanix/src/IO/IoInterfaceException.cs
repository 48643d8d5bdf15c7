using System;

namespace Alrinia.Common.Service.Renlanix.IO
{
    /// <summary>
    /// IoInterfaceException is the special exception, class for the IO interface exception handling.
    /// </summary>
    public class IoInterfaceException : ApplicationException
    {
        /// <summary>
        /// Constructs a new instance of <see cref="IoInterfaceException"/>.
        /// </summary>
        public IoInterfaceException()
        {
        }

        /// <summary>
        /// Constructs a new instance of <see cref="IoInterfaceException"/> with specified exception message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public IoInterfaceException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructs a new instance of <see cref="IoInterfaceException"/> with specified exception message and inner exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">An inner exception.</param>
        public IoInterfaceException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
