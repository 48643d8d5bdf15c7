using System.Runtime.InteropServices;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    /// <summary>
    /// Field order and the fixed-length strings set the marshaled layout, so no field may be
    /// reordered or resized. ByValTStr strings are cut to SizeConst minus one characters plus a
    /// terminator, so reserved holds at most 5 characters and master_class2_name at most 31.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TDpBusParaSet
    {
        public ushort bus_para_len;
        public byte fdl_add;
        public byte baud_rate;
        public ushort tsl;		        /* slot_time */
        public ushort min_tsdr;		    /* min_tsdr */
        public ushort max_tsdr;		    /* max_tsdr */
        public byte tqui;		        /* quiet_time */
        public byte tset;		        /* number of set_slot telegrams */
        public uint ttr;		        /* target rotation token time */
        public byte g;			        /* gap factor for gap update */
        public byte hsa;		        /* highest station address */
        public byte max_retry_limit;	/* max retry for possible station addresses */
        public byte bp_flag;		    /* enable bit programming */
        public ushort min_slave_interval;
        public ushort poll_timeout;
        public ushort data_control_time;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string reserved;
        public ushort master_user_data_len;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string master_class2_name;
    }
}
