using System;
using System.IO;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.ProfinetIO
{
    /// <summary>Record data index (IEC 61158-6-10); any other value is cast from the number.</summary>
    public enum Index : ushort
    {
        IM0 = 0xAFF0,
        IM1 = 0xAFF1,
        RealIdentificationData = 0xF000,
    }

    /// <summary>
    /// PNIOStatus: ErrorCode, ErrorDecode, ErrorCode1, ErrorCode2 (4 bytes); all zero is ok.
    /// </summary>
    public class PNIOStatus : IProfinetDeserialize, IProfinetSerialize
    {
        public byte ErrorCode { get; set; }
        public byte ErrorDecode { get; set; }
        public byte ErrorCode1 { get; set; }
        public byte ErrorCode2 { get; set; }

        public uint Value => ((uint)ErrorCode << 24) | ((uint)ErrorDecode << 16) | ((uint)ErrorCode1 << 8) | ErrorCode2;

        public int Deserialize(Stream buffer)
        {
            ErrorCode = (byte)BigEndian.ReadByte(buffer);
            ErrorDecode = (byte)BigEndian.ReadByte(buffer);
            ErrorCode1 = (byte)BigEndian.ReadByte(buffer);
            ErrorCode2 = (byte)BigEndian.ReadByte(buffer);
            return 4;
        }

        public int Serialize(Stream buffer)
        {
            BigEndian.WriteUInt32(buffer, Value);
            return 4;
        }

        public override string ToString()
        {
            return $"ErrorCode = 0x{ErrorCode:X2}, ErrorDecode = 0x{ErrorDecode:X2}, ErrorCode1 = 0x{ErrorCode1:X2}, ErrorCode2 = 0x{ErrorCode2:X2}";
        }
    }

    /// <summary>
    /// IODReadReqHeader / IODWriteReqHeader block (64 bytes with block header): the AR and the
    /// addressed record; RecordDataLength is the length of the record data that follows.
    /// </summary>
    public abstract class IODReqHeader : IProfinetSerialize
    {
        protected abstract ushort BlockType { get; }

        public ushort SeqNumber { get; set; }
        public Guid ARUUID { get; set; }
        public uint API { get; set; }
        public ushort SlotNumber { get; set; }
        public ushort SubslotNumber { get; set; }
        public Index Index { get; set; }
        public uint RecordDataLength { get; set; }

        public int Serialize(Stream buffer)
        {
            var start = buffer.Position;
            BigEndian.WriteUInt16(buffer, BlockType);
            BigEndian.WriteUInt16(buffer, 60); // block length without type and length fields
            buffer.WriteByte(1); // version high
            buffer.WriteByte(0); // version low
            BigEndian.WriteUInt16(buffer, SeqNumber);
            var uuid = ARUUID.ToByteArray();
            // RPC UUIDs are sent in big endian field order.
            Array.Reverse(uuid, 0, 4);
            Array.Reverse(uuid, 4, 2);
            Array.Reverse(uuid, 6, 2);
            buffer.Write(uuid, 0, 16);
            BigEndian.WriteUInt32(buffer, API);
            BigEndian.WriteUInt16(buffer, SlotNumber);
            BigEndian.WriteUInt16(buffer, SubslotNumber);
            BigEndian.WriteUInt16(buffer, 0); // padding
            BigEndian.WriteUInt16(buffer, (ushort)Index);
            BigEndian.WriteUInt32(buffer, RecordDataLength);
            buffer.Write(new byte[24], 0, 24); // RWPadding
            return (int)(buffer.Position - start);
        }
    }

    public class IODReadReqHeader : IODReqHeader
    {
        protected override ushort BlockType => 0x0009;
    }

    public class IODWriteReqHeader : IODReqHeader
    {
        protected override ushort BlockType => 0x0008;
    }
}
