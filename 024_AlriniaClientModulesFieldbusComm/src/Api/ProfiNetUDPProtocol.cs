using System.Collections.Generic;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.DCP;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.RPC;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api
{
    /// <summary>
    /// One received answer or request, from DCP (ServiceId, Blocks) or from RPC (Operation,
    /// ResponseData); Status 0 means ok.
    /// </summary>
    public class ProfiNetUDPProtocol
    {
        public uint Status { get; set; }
        public ServiceIds ServiceId { get; set; }
        public Dictionary<BlockOptions, object> Blocks { get; set; }
        public Operations Operation { get; set; }
        public byte[] ResponseData { get; set; }
    }
}
