/*
 * Request that switches mode by sending 'E', 'M', the mode as an ASCII digit and a carriage
 * return.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestSwitchMode : Request
    {
        public RequestSwitchMode(byte mode) : base(RequestType.SwitchMode)
        {
            Mode = mode;
        }

        public byte Mode { get; }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            // Mode 2 becomes '2' (0x32). Values above 9 give non-digit characters; for example, 10
            // gives ':'.
            return new byte[]
            {
                (byte) 'E',
                (byte) 'M',
                (byte) (Mode + 0x30),
                (byte) '\r'
            };
        }
    }

}
