/*
 * Response carrying only RequestType.PrepareTerminal, with no data, completion test or parser of
 * its own.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponsePrepareTerminal : Response
    {
        public ResponsePrepareTerminal() : base(RequestType.PrepareTerminal)
        {
        }
    }
}
