using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when a user has successfully attached a photo to the service request.]
    /// </summary>
    [DisplayName("Attach File To Service Request")]
    public class AttachFileToServiceRequestEvent : EventBase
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
        /// Name becomes "AttachFileToServiceRequest". Type and size are stored as given.
        /// </summary>
        public AttachFileToServiceRequestEvent(string fileType, string fileSizeInMb)
            : base(nameof(AttachFileToServiceRequestEvent))
        {
            FileType = fileType;
            FileSizeInMb = fileSizeInMb;
        }
        
        public override Dictionary<string,string> ToDictionary()
        {
            // Uses the same keys as the gallery variant, so only Name tells them apart.
            return new Dictionary<string, string>
            {
                {nameof(FileType), FileType},
                {nameof(FileSizeInMb), FileSizeInMb}
            };
        }
    }
}
