using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// dummy pads the request to 2 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TDpSlaveDiagReq
    {
        public byte rem_add;
        public byte dummy;
    }
}
