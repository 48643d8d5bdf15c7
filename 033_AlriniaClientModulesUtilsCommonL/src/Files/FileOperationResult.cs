/*
 * Flags filled in by FileOperationHelper's checks; all of them default to false and the size to 0.
 */
using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Files
{
    public class FileOperationResult
    {
        public Boolean Exists { get; set; }

        public Boolean IsReadable { get; set; }

        public Boolean IsWritable { get; set; }

        public Boolean IsEmpty { get; set; }

        public Boolean IsValidPath { get; set; }

        public Boolean HasSufficientPermissions { get; set; }

        public Int64 FileSizeBytes { get; set; }

        public Boolean HasUnknownError { get; set; }

        public Boolean IsValid
        {
            get
            {
                // Every check must pass and no error may be recorded; IsEmpty and FileSizeBytes
                // play no part, so an empty file can still be valid.
                return (Exists && IsReadable && IsWritable && IsValidPath && HasSufficientPermissions && !HasUnknownError);
            }
        }

    }
}
