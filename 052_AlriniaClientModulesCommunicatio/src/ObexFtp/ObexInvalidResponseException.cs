/*
 * Exception for unexpected OBEX replies. The response-code constructor builds its message from the
 * enum member name and keeps the code in ResponseCode. The message-only constructors leave
 * ResponseCode at its default value. For a value with no named member, Enum.GetName returns null
 * and the message ends right after the colon.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using System;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp
{
    /// <summary>
    /// Error class
    /// </summary>
    public class ObexInvalidResponseException : Exception
    {
        #region Public Constructors

        public ObexInvalidResponseException(ObxResponseCode responseCode) : base(string.Format("Bad Obex reply: {0}", Enum.GetName(typeof(ObxResponseCode), responseCode)))
        {
            ResponseCode = responseCode;
        }

        public ObexInvalidResponseException(string message) : base(message)
        {
        }

        public ObexInvalidResponseException(string message, Exception innerException) : base(message, innerException)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public ObxResponseCode ResponseCode { get; private set; }

        #endregion Public Properties
    } // Class
}
