/*
 * Records a failed checksum check as the frame bytes, the frame's checksum and the calculated
 * checksum, stored as given.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models
{
    public class CrcError
    {
        public byte[] Frame { get; }

        public byte[] FrameCrc { get; }

        public byte[] CalculatedCrc { get; }

        public CrcError(byte[] frame, byte[] frameCrc, byte[] calculatedCrc)
        {
            Frame = frame;
            FrameCrc = frameCrc;
            CalculatedCrc = calculatedCrc;
        }
    }
}
