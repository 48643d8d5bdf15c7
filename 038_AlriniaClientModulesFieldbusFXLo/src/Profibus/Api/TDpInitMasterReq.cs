using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// master_class2_name is a fixed 32-byte ANSI field. dummy keeps the trailing layout; the field
    /// order must stay as it is.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TDpInitMasterReq
    {
        public byte master_default_address;
        public byte master_class2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string master_class2_name;
        public byte lowest_slave_address;
        public byte slave_io_address_mode;
        public byte clear_outputs;
        public byte auto_remote_services;
        public byte cyclic_data_transfer;
        public byte dummy;
    }
}
