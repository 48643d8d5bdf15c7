using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when a user has successfully attached a photo file from the gallery to the service request.]
    /// </summary>
    [DisplayName("Attach File From Gallery To Service Request")]
    public class AttachFileFromGalleryToServiceRequestEvent : EventBase
    {
        /// <summary>
        /// Gets or sets the file type.
        /// </summary>
        [DisplayName("File Type")]
        public string FileType { get; set; }
        
        /// <summary>
        /// Gets or sets the file size in MB.
        /// </summary>
        [DisplayName("File Size In MB")]
        public string FileSizeInMb { get; set; }
        
        /// <summary>
        /// Size arrives as a preformatted string in MB. No unit conversion or check happens here.
        /// Name becomes "AttachFileFromGalleryToServiceRequest".
        /// </summary>
        public AttachFileFromGalleryToServiceRequestEvent(string fileType, string fileSizeInMb)
            : base(nameof(AttachFileFromGalleryToServiceRequestEvent))
        {
            FileType = fileType;
            FileSizeInMb = fileSizeInMb;
        }
        
        public override Dictionary<string,string> ToDictionary()
        {
            // Uses the same keys as AttachFileToServiceRequestEvent. The two differ only by event
            // name.
            return new Dictionary<string, string>
            {
                {nameof(FileType), FileType},
                {nameof(FileSizeInMb), FileSizeInMb}
            };
        }
    }
}
