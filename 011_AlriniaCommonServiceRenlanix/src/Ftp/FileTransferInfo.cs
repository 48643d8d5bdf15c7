/*
 * Holds one file transfer's location, size, live progress figures and cancel flags, and FtpService
 * fills the progress fields from its progress callback. FilePath is derived from the other fields:
 * reading it joins FileFolder and FileName with a backslash, and writing it splits a backslash
 * path back into the two.
 */
using System;
using System.Text;
using System.Threading;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    public class FileTransferInfo
    {
        public bool IsWriting { get; set; }
        public string FileFolder { get; set; }
        public string FileName { get; set; }
        public string FilePath
        {
            get
            {
                // A null FileFolder gives an empty builder, so a bare name reads back as "\name".
                // A folder "data" and the name "a.txt" read back as "data\a.txt".
                StringBuilder path = new StringBuilder(this.FileFolder);
                path.AppendFormat(@"\{0}", this.FileName);
                return path.ToString();
            }
            set
            {
                SplitIntoFolderAndName(value);
            }
        }
        public long FileSize { get; set; }
        public int BytesPerSecond { get; set; }
        public double TransferRateInKBitPerSecond { get; set; }
        public long BytesTransferred { get; set; }
        public byte[] CurrentData { get; set; }
        public int PerMilleTransfered { get; set; }
        public string ErrorMessage { get; set; }
        public CancellationToken CancellationToken { get; set; }
        public Services.Device.ProgressHandler ProgressHandler { get; set; }
        public bool IsCanceling { get; set; }
        public bool IsCanceled { get; set; }

        /// <summary>
        /// Example: "data\logs\a.txt" gives the folder "data\logs" and the name "a.txt", while
        /// "a.txt" gives an empty folder. A leading backslash is lost, because the empty first part
        /// is appended to an empty builder and the next part then gets no separator, so
        /// "\data\a.txt" gives the folder "data".
        /// </summary>
        private void SplitIntoFolderAndName(string filePath)
        {
            this.FileFolder = this.FileName = string.Empty;
            string[] parts = filePath.Split(new char[] { '\\' });
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (sb.Length > 0)
                {
                    sb.Append(@"\");
                };
                sb.Append(parts[i]);
            }
            if (sb.Length > 0)
            {
                this.FileFolder = sb.ToString();
            }

            // The last part is always the name, even when it is empty, so a path ending in a
            // backslash yields an empty FileName.
            this.FileName = parts[parts.Length - 1];
        }
    }
}
