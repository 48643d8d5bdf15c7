/*
 * Describes a file as a device stores it: its path, its raw bytes, a size kept in step with the
 * bytes, and its attributes and modification time packed into 32-bit integers. The constructors
 * and Update pack Windows attributes and a DateTime into these fields, and WinAttributes and
 * WinLastModified unpack them on every read. The time uses the FAT layout: two-second units in
 * bits 0-4, minute in bits 5-10, hour in 11-15, day in 16-20, month in 21-24 and years since 1980
 * in 25-31.
 */
using System;
using System.IO;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Files
{
    public class DeviceFileInfo
    {
        #region Props

        private byte[] _data;

        public string Name
        {
            get
            {
                if (!string.IsNullOrEmpty(Path))
                {
                    return System.IO.Path.GetFileName(Path);
                }

                return string.Empty;
            }
        }

        public string Path { get; set; }
        public byte[] Data
        {
            get => _data;

            set
            {
                _data = value;
                // Setting Data also resets Size, so a null array gives a Size of 0.
                Size = _data?.Length ?? 0;
            }
        }

        public long Size { get; set; }
        public uint LastModified { get; set; }
        public uint Attributes { get; set;}

        public DateTime WinLastModified => ConvertFromUint(LastModified);
        public FileAttributes WinAttributes => (FileAttributes) Attributes;

        #endregion

        #region Constructors

        public DeviceFileInfo(string path, byte[] data = null)
        {
            Path = path;
            Data = data;
        }

        public DeviceFileInfo(string path, WinFileInfo fileInfo)
        {
            Update(fileInfo);
            Path = path;
        }

        public DeviceFileInfo(string path, byte[] data, FileAttributes winAttributes, DateTime winLastModified)
        {
            // Only the low eight attribute bits are kept, and any higher FileAttributes flags are
            // dropped.
            Attributes   = (uint) winAttributes     & 0xFF;
            LastModified = ConvertToUint(winLastModified);
            Data         = data;
            Path         = path;
        }

        public void Update(WinFileInfo fileInfo)
        {
            Attributes   = (uint) fileInfo.Attributes & 0xFF;
            LastModified = ConvertToUint(fileInfo.LastModified);
            Data         = fileInfo.Data;
        }

        #endregion

        public static DateTime ConvertFromUint(uint dateUint)
        {
            // Each field is masked off the low end and the value is then shifted past it. Seconds
            // are stored halved, so a stored 22 yields 44 seconds, and an odd second count is lost
            // on a round trip.
            uint second = (dateUint & 0x1f) * 2;
            dateUint >>= 5;

            if (second > 59)
            {
                second = 0;
            }

            uint minute = dateUint & 0x3f;
            dateUint >>= 6;

            if (minute > 59)
            {
                minute = 0;
            }

            uint hour = dateUint & 0x1f;
            dateUint >>= 5;

            if (hour > 23)
            {
                hour = 0;
            }

            uint day = dateUint & 0x1f;
            dateUint >>= 5;

            // Out-of-range fields fall back to fixed values instead of failing, so a packed value
            // of 0 decodes to 1980-01-01 00:00:00, because a day or month of 0 becomes 1.
            if (day < 1 || day > 31)
            {
                day = 1;
            }

            uint month = dateUint & 0xf;
            dateUint >>= 4;

            if (month < 1 || month > 12)
            {
                month = 1;
            }

            uint year = 1980 + (dateUint & 0x7f);
            // fatfs supports 0x7f => 2107, clamped to 2100
            if (year > 2100)
            {
                year = 2100;
            }

            return new DateTime((int)year, (int)month, (int)day, (int)hour, (int)minute, (int)second);
        }

        public static uint ConvertToUint(DateTime? dateTime)
        {
            if(!dateTime.HasValue)
                return 0;

            DateTime t = dateTime.Value;
            // Division and subtraction bind tighter than &, so the seconds are halved and the year
            // offset is computed before masking. For example, 15 March 2024 10:30:45 packs second
            // field 22, minute 30, hour 10, day 15, month 3 and year offset 44.
            uint r =
                (uint) (t.Second / 2 & 0x1f)              |
                ((uint) (t.Minute & 0x3f) << 5)           |
                ((uint) (t.Hour & 0x1f) << 11)            |
                ((uint) (t.Day & 0x1f) << 16)             |
                ((uint) (t.Month & 0x0f) << 21)           |
                ((uint) (t.Year - 1980 & 0x7f) << 25);

            return r;
        }
    }
}
