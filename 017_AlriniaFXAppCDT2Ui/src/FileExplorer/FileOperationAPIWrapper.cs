using System;
using System.Runtime.InteropServices;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer
{
    /// <summary>
    /// Deletes files and folders through the Windows shell (SHFileOperation), so the shell asks for
    /// confirmation and shows its progress. Several paths are passed in one string, separated by
    /// '\0'.
    /// </summary>
    public static class FileOperationAPIWrapper
    {
        private const uint FO_DELETE = 0x0003;

        [Flags]
        private enum FileOperationFlags : ushort
        {
            FOF_ALLOWUNDO = 0x0040,
            FOF_WANTNUKEWARNING = 0x4000
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public uint wFunc;
            public string pFrom;
            public string pTo;
            public FileOperationFlags fFlags;
            [MarshalAs(UnmanagedType.Bool)]
            public bool fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern int SHFileOperation(ref SHFILEOPSTRUCT fileOp);

        /// <summary>Deletes the paths for good.</summary>
        public static bool Delete(string paths)
        {
            return Send(paths, 0);
        }

        /// <summary>Moves the paths to the recycle bin; the shell warns when one cannot go there.</summary>
        public static bool MoveToRecycleBin(string paths)
        {
            return Send(paths, FileOperationFlags.FOF_ALLOWUNDO | FileOperationFlags.FOF_WANTNUKEWARNING);
        }

        /// <summary>True when the shell did the whole operation, false when it failed or the user aborted it.</summary>
        private static bool Send(string paths, FileOperationFlags flags)
        {
            var fileOp = new SHFILEOPSTRUCT
            {
                wFunc = FO_DELETE,
                // The list must end with two '\0'; marshalling adds the second one.
                pFrom = paths + '\0',
                fFlags = flags
            };

            return SHFileOperation(ref fileOp) == 0 && !fileOp.fAnyOperationsAborted;
        }
    }
}
