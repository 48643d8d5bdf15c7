using System;
using System.Runtime.InteropServices;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer
{
    /// <summary>
    /// Windows known folders that have no Environment.SpecialFolder.
    /// </summary>
    public enum KnownFolderType
    {
        Downloads
    }

    /// <summary>
    /// A Windows known folder of the current user, its path as the shell reports it (so a moved
    /// Downloads folder is found at its new place).
    /// </summary>
    public class KnownFolder
    {
        private static readonly Guid DownloadsFolderId = new Guid("374DE290-123F-4565-9164-39C4925E467B");

        public KnownFolder(KnownFolderType type)
        {
            Type = type;
        }

        public KnownFolderType Type { get; }

        /// <summary>
        /// The folder's path; throws when the shell does not know the folder.
        /// </summary>
        public string Path
        {
            get
            {
                int result = SHGetKnownFolderPath(GetFolderId(Type), 0, IntPtr.Zero, out IntPtr pathPointer);
                try
                {
                    if (result != 0)
                    {
                        Marshal.ThrowExceptionForHR(result);
                    }

                    return Marshal.PtrToStringUni(pathPointer);
                }
                finally
                {
                    Marshal.FreeCoTaskMem(pathPointer);
                }
            }
        }

        private static Guid GetFolderId(KnownFolderType type)
        {
            switch (type)
            {
                case KnownFolderType.Downloads:
                    return DownloadsFolderId;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken, out IntPtr ppszPath);
    }
}
