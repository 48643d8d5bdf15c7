using System.Collections.Generic;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices
{
    /// <summary>
    /// A file read from the device, kept as its raw bytes in the order they arrived. Shared by the
    /// Renlanix and Seven snapshots (kept here, in the part both use).
    /// </summary>
    public abstract class BinaryDeviceFile
    {
        private readonly List<byte> _data = new List<byte>();

        /// <summary>
        /// Name of the file on the device; the snapshot archive uses its file-name part.
        /// </summary>
        public string FileName { get; set; }

        private string _path;

        /// <summary>
        /// Full path of the file on the device; the file name when no path was set.
        /// </summary>
        public string Path
        {
            get => _path ?? FileName;
            set => _path = value;
        }

        public IReadOnlyList<byte> Data => _data;

        /// <summary>
        /// Size the device announced for the file; null when it announced none.
        /// </summary>
        public long? ExpectedSize { get; set; }

        /// <summary>
        /// True when the device announced a size and the bytes received differ from it.
        /// </summary>
        public bool UnexpectedSize => ExpectedSize.HasValue && ExpectedSize.Value != _data.Count;

        /// <summary>
        /// Appends one received packet.
        /// </summary>
        public void AddData(byte[] data)
        {
            if (data != null)
                _data.AddRange(data);
        }
    }
}
