/*
 * Operator-mode request that sends the ASCII line "mx0" and a newline, with the base class
 * timeout.
 */
using System.Text;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestReadMemory : Request
    {
        public RequestReadMemory() : base(RequestType.OperatorReadMemory)
        {
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return Encoding.ASCII.GetBytes("mx0\n");
        }
    }
}
