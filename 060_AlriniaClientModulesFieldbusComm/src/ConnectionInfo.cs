/*
 * Holds the settings and device identity for one HART link, such as port, address, status and
 * identity bytes. The constructor calls Clear, which resets the settable fields to disconnected,
 * Ok and zero. The get-only properties have no setter anywhere and so stay at zero.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    public class ConnectionInfo
    {
        public ushort ComPort { get; set; }
        public ushort DeviceAddress { get; set; }
        public ConnectionStatus Status { get; set; }
        public Result Result { get; set; }

        public byte ManufacturerId { get; set; }
        public byte DeviceId { get; set; }
        public byte NumPreambles { get; }
        public byte CmdRevisionNumber { get; set; }
        public byte SpecRevCode { get; }

        public byte SwRev { get; }
        public byte HwRev { get; }
        public byte HartFlags { get; }
        public byte SrvResultCode { get; }
        public byte CmdSpecRspCode { get; }
        public byte DeviceStatus { get; set; }
        public byte UsedRetries { get; }
        public byte DeviceInBurstMode { get; }

        public byte ExtendedDeviceStatus { get; set; }
        public ushort CfgChCount { get; }
        public byte MinNumPreambs { get; }
        public byte MaxNumDVs { get; }
        public ushort ExtendedManufacturerId { get; set; }
        public ushort ExtendedLabelDistributorId { get; }
        public byte DeviceProfile { get; }

        public ConnectionInfo()
        {
            Clear();
        }

        public void Clear()
        {
            // Calling Clear again returns an existing instance to this disconnected, error-free
            // state.
            Status = ConnectionStatus.IsDisconnected;
            Result = Result.Ok;
            ComPort = 0;
            DeviceAddress = 0;
            DeviceId = 0;
            ManufacturerId = 0;
            ExtendedManufacturerId = 0;
            CmdRevisionNumber = 0;
            DeviceStatus = 0;
            ExtendedDeviceStatus = 0;
        }
    }
}
