/*
 * Records sharing a file with its name, type and size in megabytes, all held as strings.
 * ToDictionary copies the three strings unchanged. Because the size is already text, its
 * formatting and precision are whatever the caller produced.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Share File")]
    public class ShareFileEvent : EventBase
    {
        [DisplayName("File Name")]
        public string FileName { get; set; }

        [DisplayName("File Type")]
        public string FileType { get; set; }

        [DisplayName("File Size In MB")]
        public string FileSizeInMb { get; set; }

        /// <summary>
        /// The size arrives as a string, so no numeric check or rounding happens here.
        /// </summary>
        public ShareFileEvent(string fileName, string fileType, string fileSizeInMb) : base(nameof(ShareFileEvent))
        {
            FileName = fileName;
            FileType = fileType;
            FileSizeInMb = fileSizeInMb;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>()
        {
            { nameof(FileName), FileName },
            { nameof(FileType), FileType },
            { nameof(FileSizeInMb), FileSizeInMb },
        };
    }
}
