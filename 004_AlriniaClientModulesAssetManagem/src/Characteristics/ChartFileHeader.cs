/*
 * Parses the fixed-layout binary header at the start of a chart file. Read first calls
 * GetBinaryReaderAndCheckSize, which reads the two version bytes and sets both Version and
 * SizeInByte. The rest of Read branches on Version to decide which optional fields exist. All
 * properties keep their defaults until Read has run, and ChartFile relies on SizeInByte,
 * NumberOfValues and BytePerValue to locate and validate the value block. BinaryReader reads
 * multi-byte fields little-endian.
 */
using System;
using System.IO;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    public class ChartFileHeader
    {
        #region Fields

        private const int WorksNumberSize = 22;
        private const int CommentSize = 22;
        private const int CommissionNoSize = 22;
        private const int FirmwareVersionSize = 22;

        const string HumidityTimeTag = "MWG HUMIDITY";

        const string PositionTimeActTag = "ACT-POSITION";
        const string PositionTimeActualTag = "ACTUAL-POSITION";
        const string PositionTimeNomTag = "NOM-POSITION";
        const string PositionTimeNominalTag = "NOMINAL-POSITION";

        const string RuntimeTorqueTag = "RUNNINGTIME TORQUE";

        const string PressureTimeHydTag = "HYDRAULIK-PRESSURE";
        const string PressureTimeOpTag = "OPERATING-PRESSURE";

        const string TurnsTorqueTag = "TURNS TORQUE";

        const string FrequencyAccelerationTag_1 = "ACCELARATION CNTS";
        const string FrequencyAccelerationTag_2 = "ACCELERATION CNTS";

        #endregion

        #region Properties

        /// <summary>
        /// 116, 124 or 148 bytes depending on the major version; set during Read.
        /// </summary>
        public int SizeInByte { get; private set; }

        public string FileName { get; }

        /// <summary>
        /// Format: Major.Minor
        /// </summary>
        public Version Version { get; private set; }

        public ushort FileNumber { get; private set; }

        public string CommissionNumber { get; private set; }

        public string SerialNumber { get; private set; }

        public string Tag { get; private set; }

        public DateTime SaveTime { get; private set; }

        public DateTime CreationTime { get; private set; }

        public uint NumberOfValues { get; private set; }

        public uint BytePerValue { get; private set; }

        public int StartingValueXAxis { get; private set; }

        public uint SteppingXAxis { get; private set; }

        public uint Setting1 { get; private set; }

        public uint Setting2 { get; private set; }

        public uint Setting3 { get; private set; }

        public uint Setting4 { get; private set; }

        public Version FirmwareVersion { get; private set; }

        /// <summary>
        /// Stays Undefined until Read runs, and also for a type number above TorqueTime whose tag
        /// is not recognised.
        /// </summary>
        public ChartFileType FileType { get; private set; } = ChartFileType.Undefined;

        public DeviceIdentType DeviceIdentType { get; private set; } = DeviceIdentType.Unknown;

        #endregion

        #region Konstructor

        public ChartFileHeader(string fileName)
        {
            FileName = fileName;
        }

        #endregion

        #region Methods

        public void Read()
        {
            using (Stream fileStream = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            {
                // Must come first: it sets Version, which the creation-time, firmware and
                // device-ident branches below test.
                BinaryReader binReader = GetBinaryReaderAndCheckSize(fileStream);

                var uiFileType  = binReader.ReadUInt16();
                FileNumber      = binReader.ReadUInt16();

                // Fixed 22-byte ASCII field with trailing NULs and surrounding whitespace
                // stripped; the serial and tag fields below use the same width.
                var commissionData = binReader.ReadBytes(CommissionNoSize);
                CommissionNumber = System.Text.Encoding.ASCII.GetString(commissionData).TrimEnd('\0').Trim();

                var serialData = binReader.ReadBytes(CommissionNoSize);
                SerialNumber = System.Text.Encoding.ASCII.GetString(serialData).TrimEnd('\0').Trim();

                var tagRaw = binReader.ReadBytes(CommissionNoSize);
                Tag = System.Text.Encoding.ASCII.GetString(tagRaw).TrimEnd('\0').Trim();

                // Timestamp block: 2-byte milliseconds, six single bytes down to a two-digit year,
                // then two skipped bytes, 10 bytes in all.
                var msecs   = binReader.ReadUInt16();
                var secs    = binReader.ReadByte();
                var mins    = binReader.ReadByte();
                var hour    = binReader.ReadByte();
                var day     = binReader.ReadByte();
                var month   = binReader.ReadByte();
                var year    = binReader.ReadByte();
                binReader.ReadByte(); // skip day of week
                binReader.ReadByte(); // skip day of year
                try
                {
                    // The year byte is offset from 2000, so 23 means 2023. An impossible date such
                    // as month 0 falls back to DateTime.MinValue instead of failing the read.
                    SaveTime = new DateTime(year + 2000, month, day, hour, mins, secs, msecs);
                }
                catch(Exception)
                {
                    SaveTime = DateTime.MinValue;
                }

                // Before major 2, a 2-byte gap stands where later versions store the 10-byte
                // creation timestamp, and CreationTime keeps its default.
                if (Version.Major < 2)
                //Old File Type without Creation Date
                {
                    binReader.ReadUInt16(); // skip padding
                }
                else
                {
                    msecs = binReader.ReadUInt16();
                    secs = binReader.ReadByte();
                    mins = binReader.ReadByte();
                    hour = binReader.ReadByte();
                    day = binReader.ReadByte();
                    month = binReader.ReadByte();
                    year = binReader.ReadByte();
                    binReader.ReadByte(); // skip day of week
                    binReader.ReadByte(); // skip day of year

                    try
                    {
                        CreationTime = new DateTime(year + 2000, month, day, hour, mins, secs, msecs);
                    }
                    catch (Exception)
                    {
                        CreationTime = DateTime.MinValue;
                    }
                }

                // Eight 32-bit fields: value count and width, signed X-axis start, X step, and
                // four settings whose meaning depends on the file type.
                NumberOfValues       = binReader.ReadUInt32();
                BytePerValue         = binReader.ReadUInt32();
                StartingValueXAxis   = binReader.ReadInt32();
                SteppingXAxis        = binReader.ReadUInt32();
                Setting1             = binReader.ReadUInt32();
                Setting2             = binReader.ReadUInt32();
                Setting3             = binReader.ReadUInt32();
                Setting4             = binReader.ReadUInt32();

                // Stays 0.0 when the header carries no firmware string, which makes
                // RuntimeVersionValid false.
                FirmwareVersion = new Version();

                if (Version.Major >= 3)
                {
                    var fwVersion = binReader.ReadBytes(FirmwareVersionSize);
                    var firmware = System.Text.Encoding.ASCII.GetString(fwVersion).TrimEnd('\0').Trim();
                    FirmwareVersion = GetFirmwareVersion(firmware);
                }

                // Present only from version 3.1; earlier files leave DeviceIdentType at Unknown.
                if (Version >= new Version(3, 1))
                {
                    DeviceIdentType = (DeviceIdentType)binReader.ReadUInt16();
                }

                // Resolved last because type numbers above TorqueTime need the tag.
                FileType = GetChartFileType(uiFileType, Tag);
            }
        }

        /// <summary>
        /// Rewinds, reads the version and derives the header size. The layout sums 2 version + 2
        /// type + 2 file number + 66 text + 10 save time + 32 numeric = 114 bytes. A 2-byte gap
        /// gives 116 and a 10-byte creation time gives 124; major 3 adds 22 firmware and 2
        /// device-ident bytes for 148. Shorter files are rejected.
        /// </summary>
        private BinaryReader GetBinaryReaderAndCheckSize(Stream fileStream)
        {
            if (fileStream == null)
            {
                throw new ArgumentNullException(nameof(fileStream));
            }

            fileStream.Seek(0, SeekOrigin.Begin);

            if (fileStream.Length < 2)
            {
                throw new InvalidDataException("Invalid format");
            }

            var binReader = new BinaryReader(fileStream);

            // Bytes 01 03 give version 3.1.
            var version = binReader.ReadBytes(2);

            // order of version bytes must be reversed according to the old Header class
            // VERSION0 -> Byte 1; VERSION1 -> Byte 0;
            Version = new Version(version[1], version[0]);

            if (Version.Major < 2)
            {
                SizeInByte = 116;
            }
            else if (Version.Major == 2)
            {
                SizeInByte = 124;
            }
            else
            {
                SizeInByte = 148;
            }

            if (fileStream.Length < SizeInByte)
            {
                throw new InvalidDataException("Invalid format");
            }

            return binReader;
        }

        private Version GetFirmwareVersion(string fwVersion)
        {
            var versionStringParts = fwVersion.Split('.');

            if (versionStringParts.Length < 3)
            {
                return new Version();
            }

            int ver1;
            if (!int.TryParse(versionStringParts[0], out ver1))
            {
                return new Version();
            }

            int ver2;
            if (!int.TryParse(versionStringParts[1], out ver2))
            {
                return new Version();
            }

            var splitFwVersion = versionStringParts[2].Split('-');

            if (splitFwVersion.Length != 2)
            {
                return new Version(ver1, ver2);
            }

            int ver3;
            if (!int.TryParse(splitFwVersion[0], out ver3))
                ver3 = 0;

            int ver4;
            if (!int.TryParse(splitFwVersion[1], out ver4))
                ver4 = 0;

            return new Version(ver1, ver2, ver3, ver4);
        }

        /// <summary>
        /// Numbers up to TorqueTime map straight onto the enum. Larger ones are identified by an
        /// exact, case-sensitive match of the trimmed tag, with several tags sharing one type;
        /// anything else is Undefined.
        /// </summary>
        private ChartFileType GetChartFileType(uint fileTypeValue, string tag)
        {
            if (fileTypeValue <= (uint)ChartFileType.TorqueTime)
            {
                return (ChartFileType) fileTypeValue;
            }

            switch (tag)
            {
                case HumidityTimeTag:
                    return ChartFileType.HumidityTime;
                case RuntimeTorqueTag:
                    return ChartFileType.RuntimeTorque;
                case PositionTimeActTag:
                case PositionTimeNomTag:
                case PositionTimeActualTag:
                case PositionTimeNominalTag:
                    return ChartFileType.PositionTime;
                case PressureTimeHydTag:
                case PressureTimeOpTag:
                    return ChartFileType.PressureTime;
                case TurnsTorqueTag:
                    return ChartFileType.TurnsTorque;
                case FrequencyAccelerationTag_1:
                case FrequencyAccelerationTag_2:
                    return ChartFileType.FrequencyAcceleration;
                default:
                    return ChartFileType.Undefined;
            }
        }

        #endregion
    }
}
