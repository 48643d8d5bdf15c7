/*
 * Decodes a raw slave diagnosis payload by fixed byte positions. Status and slave address need at
 * least 6 bytes, while station status, master address and ident number need 12, and only then is
 * IsValid set.
 */
namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    public class SlaveDiagInfo
    {
        public bool IsValid { get; set; }

        public int Status { get; set; }

        public int SlaveAddress { get; set; }

        public byte StationStatus1 { get; set; }

        public byte StationStatus2 { get; set; }

        public byte StationStatus3 { get; set; }

        public byte MasterAddress { get; set; }

        public int IdentNumber { get; set; }

        public SlaveDiagInfo(byte[] data)
        {
            if (data != null && data.Length >= 6)
            {
                // Status is little-endian, so bytes 0x34, 0x12 give 0x1234.
                Status = (data[1] << 8) + data[0];
                SlaveAddress = data[2];
                if (data.Length >= 12)
                {
                    StationStatus1 = data[6];
                    StationStatus2 = data[7];
                    StationStatus3 = data[8];
                    MasterAddress = data[9];
                    // IdentNumber is big-endian, so data[10] = 0x12 and data[11] = 0x34 give
                    // 0x1234.
                    IdentNumber = data[11] + (data[10] << 8);
                    IsValid = true;
                }
            }
        }
    }
}
