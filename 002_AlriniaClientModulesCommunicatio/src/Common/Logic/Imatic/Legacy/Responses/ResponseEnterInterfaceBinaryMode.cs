/*
 * Holds only a success flag for entering binary mode, reuses RequestType.EnterBinaryMode, and
 * defines no completion test or parser.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseEnterInterfaceBinaryMode : Response
    {
        public bool Success { get; }
        
        public ResponseEnterInterfaceBinaryMode(bool success) : base(RequestType.EnterBinaryMode)
        {
            Success = success;
        }
    }
}
