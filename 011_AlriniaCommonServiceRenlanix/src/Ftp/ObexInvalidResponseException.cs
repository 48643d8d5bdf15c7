using ObxResponseCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses.ObxResponseCode;
using System;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    /// Prohived Obex response exception
    /// </summary>
    public class ObexInvalidResponseException : System.Exception
    {
        /// <summary>
        /// The Obex response code.
        /// </summary>
        public ObxResponseCode ResponseCode { get; private set; }

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="responseCode">The Obex Response code.</param>
        public ObexInvalidResponseException(ObxResponseCode responseCode)
            : base(string.Format("Bad Obex reply: {0}", Enum.GetName(typeof(ObxResponseCode), responseCode)))
        {
            // Uses the enum member name. For a value without a name, Enum.GetName returns null and
            // the text ends after the colon.
            this.ResponseCode = responseCode;
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public ObexInvalidResponseException(string message)
            : base(message)
        {
        }

      /// <summary>
      ///     Constructor.
      /// </summary>
      /// <param name="message">The error message that explains the reason for the exception.</param>
      /// <param name="innerException">The exception that is the cause of the current exception. If the
      /// innerException parameter is not null, the current exception is raised in a catch block that handles the
      /// inner exception.</param>
      public ObexInvalidResponseException(string message, Exception innerException)
         : base(message, innerException)
      { }
   }
}
