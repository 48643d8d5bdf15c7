using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// length is a byte, so one request covers at most 255 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TDpReadReq
    {
        public byte rem_add;
        public byte slot_number;
        public byte index;
        public byte length;
    }
}
