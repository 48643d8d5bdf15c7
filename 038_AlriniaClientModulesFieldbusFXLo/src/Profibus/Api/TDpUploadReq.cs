using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// Upload request of a slave data area; same layout as the download request.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct TDpUploadReq
    {
        public ushort data_len;
        public byte rem_add;
        public byte area_code;
        public ushort add_offset;
    }
}
