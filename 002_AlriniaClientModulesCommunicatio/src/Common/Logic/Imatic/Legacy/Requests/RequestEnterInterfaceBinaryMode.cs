/*
 * Request that sends "$" and a carriage return. It shares the EnterBinaryMode kind with
 * RequestEnterBinaryMode but keeps the base class timeout.
 */
using System.Text;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;


namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestEnterInterfaceBinaryMode : Request
    {
        const string EnterBinaryModeCommand = "$\r";
        public RequestEnterInterfaceBinaryMode() : base(RequestType.EnterBinaryMode)
        {
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return Encoding.ASCII.GetBytes(EnterBinaryModeCommand);
        }
    }
}
