/*
 * Request that sends the PIN as ASCII followed by two carriage returns; for example, a PIN of
 * "1234" becomes six bytes.
 */
using System.Text;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestSetPin : Request
    {
        public RequestSetPin(string pin) : base(RequestType.SetPin)
        {
            Pin = pin;
        }

        public string Pin { get; }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return Encoding.ASCII.GetBytes(Pin + "\r\r");
        }
    }
}
