using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// Default packing aligns add_offset after the two single bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TDpDownloadReq
    {
        public ushort data_len;
        public byte rem_add;
        public byte area_code;
        public ushort add_offset;
    }
}
