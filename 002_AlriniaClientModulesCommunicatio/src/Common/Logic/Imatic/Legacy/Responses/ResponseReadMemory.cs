/*
 * Read-memory reply that keeps the raw received bytes unchanged. It counts as complete when the
 * ASCII text contains the run "00000000" and is longer than 56 characters.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Linq;
using System.Text;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseReadMemory : Response
    {
        public byte[] Memory { get; }

        public ResponseReadMemory(byte[] memory) : base(RequestType.OperatorReadMemory)
        {
            Memory = memory;
        }

        /* -----STATIC------ */

        public static bool IsCompleted(byte[] data)
        {
            if (data == null || data.Length == 0)
                return false;

            var responseAsString = Encoding.ASCII.GetString(data);
            return responseAsString.Contains("00000000") && responseAsString.Length > 56;
        }

        public static ResponseReadMemory Parse(byte[] data)
        {
            // The same array instance is stored, so later changes made to it by the caller show
            // through Memory.
            return new ResponseReadMemory(data);
        }
    }
}
