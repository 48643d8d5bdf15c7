using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// Same layout as TDpReadReq; length is limited to 255.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TDpWriteReq
    {
        public byte rem_add;
        public byte slot_number;
        public byte index;
        public byte length;
    }
}
