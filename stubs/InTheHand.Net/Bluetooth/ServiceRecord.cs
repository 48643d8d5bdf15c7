// Stand-in for 32feet.NET (InTheHand.Net.Bluetooth): an SDP service record, reduced to the RFCOMM channel it announces.
namespace InTheHand.Net.Bluetooth
{
    public class ServiceRecord
    {
        public ServiceRecord(int? rfcommChannel)
        {
            RfcommChannel = rfcommChannel;
        }

        /// <summary>
        /// RFCOMM channel from the protocol descriptor list; null when the record has none.
        /// </summary>
        public int? RfcommChannel { get; }
    }

    public static class ServiceRecordHelper
    {
        /// <summary>
        /// The RFCOMM channel of the record, or -1 when it announces none.
        /// </summary>
        public static int GetRfcommChannelNumber(ServiceRecord record)
        {
            return record?.RfcommChannel ?? -1;
        }
    }
}
