/*
 * Tracks one file of a snapshot transfer: its path, fixed total size, bytes done so far, and the
 * owning SnapshotProxy.
 */
namespace Alrinia.FX.App.CDT2.Ui.Clicker.SnapshotTransfer
{
    public class FileToTransfer
    {
        public FileToTransfer(SnapshotProxy parent, string fullPath, uint totalSize)
        {
            Parent = parent;
            FullPath = fullPath;
            TotalSize = totalSize;
        }

        public uint CurrentSize { get; set; }
        public SnapshotProxy Parent { get; }
        public string FullPath { get; set; }
        public uint TotalSize { get; }
    }
}
