/*
 * Logs a file attached from the gallery to a service request, giving its file type and its size in
 * megabytes, both kept as strings.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Attach File From Gallery To Service Request")]
    public class AttachFileFromGalleryToServiceRequestEvent : EventBase
    {
        [DisplayName("File Type")]
        public string FileType { get; set; }
        
        [DisplayName("File Size In MB")]
        public string FileSizeInMb { get; set; }

        public AttachFileFromGalleryToServiceRequestEvent(string fileType, string fileSizeInMb) : base("AttachFileFromGalleryToServiceRequestEvent")
        {
            FileType = fileType;
            FileSizeInMb = fileSizeInMb;
        }
        
        /// <summary>
        /// Both values pass through as given, so the size keeps whatever number format and
        /// precision the caller chose.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "FileType", FileType },
                { "FileSizeInMb", FileSizeInMb }
            };
        }
    }
}
