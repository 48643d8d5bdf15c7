/*
 * Holds the outcome of a slave diagnosis request: either a placeholder with only an address and
 * status, or fields parsed from the confirmation bytes.
 */
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api.Softing.Structs;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    public class SlaveDiagInfo
    {
        public bool IsOk
        {
            get
            {
                return Status == 0;
            }
        }
        public bool IsValid { get; set; }
        public int Status { get; set; }
        public int SlaveAddress { get; set; }
        public byte[] DiagInfoBytes { get; set; }

        public byte StationStatus1 { get; set; }
        public byte StationStatus2 { get; set; }
        public byte StationStatus3 { get; set; }
        public byte MasterAddress { get; set; }
        public int IdentNumber { get; set; }

        /// <summary>
        /// The default status 0x11 makes IsOk false, and IsValid stays false.
        /// </summary>
        public SlaveDiagInfo(int slaveAddr, int status = 0x11)
        {
            SlaveAddress = slaveAddr;
            Status = status;
        }

        /// <summary>
        /// Status is little-endian in bytes 0–1 (0x05, 0x00 gives 5), while IdentNumber is
        /// big-endian in bytes 10–11. Fewer than 6 bytes leave Status 0, so IsOk is true while
        /// IsValid is false.
        /// </summary>
        public SlaveDiagInfo(byte[] data)
        {
            DiagInfoBytes = data;
            if (data != null && data.Length >= 6)
            {
                Status = data[0x01] * 0x100 + data[0];
                SlaveAddress = data[2];

                if (data.Length >= 12)
                {
                    StationStatus1 = data[6];
                    StationStatus2 = data[7];
                    StationStatus3 = data[8];
                    MasterAddress = data[9];
                    IdentNumber = data[0x0B] + data[0x0A] * 0x100;
                    IsValid = true;
                }
            }
        }
    }

}
