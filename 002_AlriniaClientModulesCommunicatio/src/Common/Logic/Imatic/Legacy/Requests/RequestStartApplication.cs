/*
 * Request that starts the application with the single ASCII byte '9' (0x39), using the base class
 * timeout.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestStartApplication : Request
    {
        public RequestStartApplication() : base(RequestType.StartApplication)
        {
            
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return new byte[] {0x39}; // Start Application - '9'
        }
    }
}
