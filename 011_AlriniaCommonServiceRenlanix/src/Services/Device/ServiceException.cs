/*
 * Exception for service failures that can carry the protocol record of the failed exchange.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class ServiceException : ApplicationException
    {
        public ServiceException()
        {
        }

        /// <summary>
        /// The message is empty here; the details are expected to come from Protocol.
        /// </summary>
        public ServiceException(IServiceProtocol protocol) : base(string.Empty)
        {
            Protocol = protocol;
        }

        public ServiceException(string message) : base(message)
        {
        }

        public ServiceException(string message, Exception inner) : base(message, inner)
        {
        }

        public IServiceProtocol Protocol;
    }
}
