/*
 * An exception that carries an ErrorCodeType along with its message. The code is set once in the
 * constructor.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public class CommunicationException : Exception
    {
        public ErrorCodeType ErrorCode { get; private set; }

        public CommunicationException(string message, ErrorCodeType errorcode) : base(message)
        {
            ErrorCode = errorcode;
        }
    }
}
