using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// The TAddAddr fields are inlined here rather than nested, so the block is laid out flat after
    /// profile_ident_number.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TDpInitiateReq
    {
        public byte rem_add;
        public byte reserved1;
        public byte reserved2;
        public byte reserved3;
        public ushort send_timeout;
        public byte features_supported1;
        public byte features_supported2;
        public byte profile_features_supported1;
        public byte profile_features_supported2;
        public ushort profile_ident_number;

        // TADDADDR
        public byte s_type;
        public byte s_len;
        public byte d_type;
        public byte d_len;

        public byte s_api;
        public byte s_scl;
        public byte d_api;
        public byte d_scl;
    }
}
