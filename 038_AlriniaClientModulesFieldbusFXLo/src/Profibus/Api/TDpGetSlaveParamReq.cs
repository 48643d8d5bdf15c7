using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// Two bytes: identifier, then remote address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TDpGetSlaveParamReq
    {
        public byte identifier;
        public byte rem_add;
    }
}
