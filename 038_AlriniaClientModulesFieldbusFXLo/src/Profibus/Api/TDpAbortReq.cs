using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// Two bytes, subnet then reason, in this order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TDpAbortReq
    {
        public byte subnet;
        public byte reason;
    }
}
