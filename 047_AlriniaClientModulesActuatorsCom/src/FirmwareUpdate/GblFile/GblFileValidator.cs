/*
 * Checks a file laid out as a sequence of tag-length-value records and returns the first problem
 * found as a GblFileErrorCode. IsValid reads the whole file and walks it record by record: a
 * 4-byte tag, a 4-byte payload length, then the payload. Header, application-info and end records
 * are checked for their lengths and contents. The end record carries a CRC-32 over all bytes
 * before its payload, and the file passes only when both a header and a matching end record were
 * seen.
 */
using System;
using System.IO;
using System.IO.Hashing;
using System.Linq;

using IO = System.IO;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.FirmwareUpdate.GblFile
{
    public static class GblFileValidator
    {
        #region Fields

        /// <summary>
        /// Record tags are compared with the first four bytes of each record as read by
        /// BitConverter.ToUInt32, which uses the platform's byte order.
        /// </summary>
        public const uint GBL_Header_Tag = 0x03A617EB;
        public const uint GBL_Application_Info_Tag = 0xF40A0AF4;
        public const uint GBL_Program_Data_Tag1 = 0xFE0101FE;
        public const uint GBL_Program_Data_Tag2 = 0xFD0303FD;
        public const uint GBL_End_Tag = 0xFC0404FC;

        public const uint GBL_TYPE_NONE = 0x00000000;
        public const uint GBL_TYPE_ENCRYPTION_AESCCM = 0x00000001;
        public const uint GBL_TYPE_SIGNATURE_ECDSA = 0x00000100;

        public static readonly uint[] GBL_SupportedVersions = { 0x03000000 };
        public static readonly uint[] GBL_SupportedTypes = { GBL_TYPE_NONE };
        #endregion

        #region Methods

        public static GblFileErrorCode IsValid(string gblFile)
        {
            if (!IO.File.Exists(gblFile))
            {
                return GblFileErrorCode.FileNotFound;
            }

            // The whole file is read into memory, and every record offset below indexes into this
            // array.
            var bytes = File.ReadAllBytes(gblFile);
            var hashFileLenght = bytes.Length;
            uint _partLen;
            bool hasHeader = false, hasEnd = false;

            // Each pass reads an 8-byte record head (tag, then payload length), which leaves index
            // at the payload start; the loop step then adds the payload length so index lands on
            // the next tag. Example: a header record at offset 0 leaves index at 8 after its head
            // and at 16 after the step.
            for (var index = 0; index < hashFileLenght; index += (int)_partLen)
            {
                // Fewer than 8 remaining bytes cannot hold a tag and a length, so trailing bytes
                // of that size make the file invalid.
                if (hashFileLenght - index < 8)
                    return GblFileErrorCode.HeaderTagInconsistency;

                var tag = BitConverter.ToUInt32(bytes, index);
                _partLen = BitConverter.ToUInt32(bytes, index += 4);
                index += 4;

                // Rejects a payload that would run past the end of the file, which keeps the reads
                // below and the loop step inside the array; the uint comparison also catches
                // lengths above int.MaxValue.
                if (_partLen > (uint)(hashFileLenght - index))
                    return GblFileErrorCode.HeaderTagInconsistency;

                // A tag that matches no case is not checked at all; it is simply skipped by its
                // length.
                switch (tag)
                {
                    case GBL_Header_Tag:

                        // Index is 8 only when this record starts at offset 0, so the header must
                        // be the first record.
                        if (index != 8)
                            return GblFileErrorCode.HeaderTagInconsistency;

                        if (_partLen != 8)
                            return GblFileErrorCode.HeaderTagLen;

                        var gblVersion = BitConverter.ToUInt32(bytes, index);
                        var gblType = BitConverter.ToUInt32(bytes, index + 4);

                        if (GBL_SupportedVersions.FirstOrDefault(x => x == gblVersion) != gblVersion)
                            return GblFileErrorCode.GblFileVersion;

                        if (GBL_SupportedVersions.FirstOrDefault(x => x == gblType) != gblType)
                            return GblFileErrorCode.GblFileType;

                        hasHeader = true;
                        break;

                    case GBL_Application_Info_Tag:

                        if (_partLen != 28)
                            return GblFileErrorCode.ApplicationInfoTagLen;

                        // Not interesting for Hash calculation
                        var version = BitConverter.ToUInt32(bytes, index);
                        var caps = BitConverter.ToUInt32(bytes, index + 4);
                        var reserved = BitConverter.ToUInt32(bytes, index + 8);
                        var appID = BitConverter.ToString(bytes, index + 12, 16);

                        break;

                    case GBL_Program_Data_Tag2:
                    case GBL_Program_Data_Tag1:

                        var crc32a = new Crc32();
                        crc32a.Append(bytes.Skip(index).Take((int)_partLen).ToArray());

                        break;

                    case GBL_End_Tag:

                        // The end payload needs at least four bytes to hold the stored CRC-32.
                        if (_partLen < 4)
                            return GblFileErrorCode.HeaderTagInconsistency;

                        var crc32b = new Crc32();
                        // This hashes the file up to the end record's payload, excluding the
                        // stored value, and compares it with the stored value.
                        crc32b.Append(bytes.AsSpan(0, index));
                        var compute = BitConverter.ToUInt32(bytes, index);
                        if (BitConverter.ToUInt32(crc32b.GetCurrentHash(), 0) != compute)
                            return GblFileErrorCode.HeaderTagInconsistency;

                        hasEnd = true;
                        break;
                }
            }

            // Reaching the end of the file counts as valid only if a header and an end record
            // were seen.
            if (!hasHeader || !hasEnd)
                return GblFileErrorCode.HeaderTagInconsistency;

            return GblFileErrorCode.Ok;
        }
        #endregion
    }
}
