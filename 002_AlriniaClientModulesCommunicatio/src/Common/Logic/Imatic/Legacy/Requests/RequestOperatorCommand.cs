/*
 * Request carrying a free-text operator command as ASCII, together with the response text the
 * caller expects back.
 */
using System.Text;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestOperatorCommand : Request
    {
        public string ExpectedResponse { get; }
        private string _cmd;
        public RequestOperatorCommand(string cmd, string resp) : base(RequestType.OperatorCommand)
        {
             
            _cmd = cmd;
            ExpectedResponse = resp;
                
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            // Appends a newline only when it is missing and stores the result in _cmd, so encoding
            // twice sends the same bytes. A null command throws here.
            if (!_cmd.EndsWith("\n"))
            {
                _cmd += "\n";
            }
            return Encoding.ASCII.GetBytes(_cmd);
        }
    }
}
