/*
 * Records a shared file by name, type and size in megabytes. All three are held as strings and
 * passed into ToDictionary unchanged.
 */
using Alrinia.Common.Statistics.Attributes;
using System;
using System.Collections.Generic;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Share File")]
    public class ShareFileEvent : EventBase
    {
        [DisplayName("File Name")]
        public string FileName { get; set; }

        [DisplayName("File Type")]
        public string FileType { get; set; }

        /// <summary>
        /// Because the size is a string, its format and units in the dictionary are whatever the
        /// caller passed; nothing here rounds or parses it.
        /// </summary>
        [DisplayName("File Size In MB")]
        public string FileSizeInMb { get; set; }

        public ShareFileEvent(string fileName, string fileType, string fileSizeInMb)
            : base("ShareFileEvent")
        {
            FileName = fileName;
            FileType = fileType;
            FileSizeInMb = fileSizeInMb;
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(FileName), FileName},
                {nameof(FileType), FileType},
                {nameof(FileSizeInMb), FileSizeInMb},
            };
        }
    }
}
