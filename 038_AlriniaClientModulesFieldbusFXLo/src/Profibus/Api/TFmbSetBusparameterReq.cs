using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// Default packing inserts padding before ushort and uint fields, so any field change moves
    /// every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TFmbSetBusparameterReq
    {
        public byte loc_add;
        public byte loc_segm;
        public byte baud_rate;
        public byte medium_red;

        public ushort tsl;		        /* slot_time */
        public ushort min_tsdr;		    /* min_tsdr */
        public ushort max_tsdr;		    /* max_tsdr */

        public byte tqui;		        /* quiet_time */
        public byte tset;		        /* number of set_slot telegrams */
        public uint ttr;		        /* target rotation token time */
        public byte g;			        /* gap factor for gap update */

        public byte in_ring_desired;    /* Flag to indicate the desire to be in the logical ring */
        public byte hsa;		        /* highest station address */
        public byte max_retry_limit;	/* max retry for possible station addresses */
    }
}
