/*
 * Logs a file attached to a service request, with its type and its size in megabytes as strings.
 * It carries the same fields as the gallery variant but a different event name.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{  
    [DisplayName("Attach File To Service Request")]
    public class AttachFileToServiceRequestEvent : EventBase
    {
        [DisplayName("File Type")]
        public string FileType { get; set; }
        
        [DisplayName("File Size In MB")]
        public string FileSizeInMb { get; set; }
        
        /// <summary>
        /// Its Name becomes AttachFileToServiceRequest once the base strips the suffix.
        /// </summary>
        public AttachFileToServiceRequestEvent(string fileType, string fileSizeInMb) : base("AttachFileToServiceRequestEvent")
        {
            FileType = fileType;
            FileSizeInMb = fileSizeInMb;
        }
        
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
