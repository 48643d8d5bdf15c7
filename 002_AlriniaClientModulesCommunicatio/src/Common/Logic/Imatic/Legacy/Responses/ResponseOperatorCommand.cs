/*
 * Wraps the text reply to an operator command. Completion depends on an expected marker string
 * passed in by the caller, and Parse keeps the whole received buffer as ASCII text.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Text;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseOperatorCommand : Response
    {
        public string Response { get; }

        public ResponseOperatorCommand(string responseText) : base(RequestType.OperatorCommand)
        {
            Response = responseText;
        }

        /* -----STATIC------ */

        public static bool IsCompleted(byte[] data, string resp)
        {
            // With no marker the reply is never complete, so a caller waiting on it must always
            // supply one.
            if (string.IsNullOrEmpty(resp))
                return false;

            return Encoding.ASCII.GetString(data).Contains(resp);
        }

        internal static ResponseOperatorCommand Parse(byte[] data)
        {
            return new ResponseOperatorCommand(Encoding.ASCII.GetString(data));
        }
    }
}
