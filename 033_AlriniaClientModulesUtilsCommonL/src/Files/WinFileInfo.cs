/*
 * Holds a file's path, contents and metadata in memory. Read loads the bytes, then refreshes the
 * attributes and last write time through UpdateInfo, while ClearInfo resets the metadata and
 * contents. Size follows the byte count of Data rather than the length on disk, because both the
 * Data setter and UpdateInfo take it from Data.
 */
using System;
using System.IO;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Files
{
    public class WinFileInfo
    {
        private byte[] _data;

        public WinFileInfo()
        {
        }

        public WinFileInfo(string path, byte[] data = null)
        {
            UpdateInfo(path);
            // UpdateInfo runs first and may clear Data, so assigning data afterwards keeps it and
            // sets Size from its length.
            Data = data;
        }

        public string Name
        {
            get => !string.IsNullOrEmpty(Path) ? System.IO.Path.GetFileName(Path) : string.Empty;
        }

        public string Path { get; set; }

        public byte[] Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
                Size = _data?.Length ?? 0;
            }
        }

        public long Size { get; set; }

        public DateTime LastModified { get; set; }

        public FileAttributes Attributes { get; set; }

        /// <summary>
        /// Raw attribute and last-modified values; no method of this class reads or sets them, so
        /// they stay zero unless assigned from outside.
        /// </summary>
        public DeviceFile DeviceInfo;

        public struct DeviceFile
        {
            public uint Attributes { get; set; }

            public uint LastModified { get; set; }
        }

        public void UpdateInfo(string path = null)
        {
            if (!string.IsNullOrEmpty(path))
            {
                Path = path;
            }

            // A missing or unset path wipes Data along with the metadata; for an existing file,
            // Size comes from Data and is 0 while Data is empty.
            if (!string.IsNullOrEmpty(Path) && File.Exists(Path))
            {
                Attributes = File.GetAttributes(Path);
                LastModified = File.GetLastWriteTime(Path);
                Size = Data?.Length ?? 0;
            }
            else
            {
                ClearInfo();
            }
        }

        public bool CanRead()
        {
            return CanRead(out _);
        }

        public bool CanRead(out string errMsg)
        {
            if (string.IsNullOrEmpty(Path))
            {
                errMsg = "No filepath defined";
                return false;
            }

            // Only existence is checked; permission problems show up later as a failed
            // ReadAllBytes.
            if (!File.Exists(Path))
            {
                errMsg = "File not found: " + Path;
                return false;
            }

            errMsg = string.Empty;
            return true;
        }

        public bool Read(string path = null)
        {
            return Read(out _, path);
        }

        public bool Read(out string errMsg, string path = null)
        {
            if (!string.IsNullOrEmpty(path))
            {
                Path = path;
            }

            if (!CanRead(out errMsg))
            {
                return false;
            }

            try
            {
                // Data is cleared before reading, so a failed read leaves Data empty while Path
                // keeps the new value.
                ClearInfo();
                Data = File.ReadAllBytes(Path);

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }

            UpdateInfo();
            errMsg = string.Empty;
            return true;
        }

        private void ClearInfo(bool clearPath = false)
        {
            if (clearPath)
            {
                Path = null;
            }

            Attributes = 0;
            LastModified = DateTime.MinValue;
            Data = [];
            Size = 0;
        }
    }
}
