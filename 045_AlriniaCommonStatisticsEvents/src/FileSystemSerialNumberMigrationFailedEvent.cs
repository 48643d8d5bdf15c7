/*
 * Describes a failed serial number migration from the file system. The constructor takes the GUID,
 * file path, file content and error message in that order and stores each in the property of the
 * same name. ToDictionary returns those four strings under their property names, unchanged.
 */
#nullable enable
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("File System Serial Number Migration Failed")]
    public class FileSystemSerialNumberMigrationFailedEvent : EventBase
    {
        [DisplayName("GUID")]
        public string Guid { get; set; }

        [DisplayName("Error Message")]
        public string ErrorMessage { get; set; }

        [DisplayName("File Path")]
        public string FilePath { get; set; }

        [DisplayName("Content")]
        public string Content { get; set; }

        public FileSystemSerialNumberMigrationFailedEvent(string guid, string filePath, string content, string errorMessage)
            : base("FileSystemSerialNumberMigrationFailedEvent")
        {
            Guid = guid;
            FilePath = filePath;
            Content = content;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Values go in exactly as given, so a null argument becomes a null dictionary value. The
        /// keys come from nameof, so they follow any property rename.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(Guid), Guid},
                {nameof(FilePath), FilePath },
                {nameof(Content), Content },
                {nameof(ErrorMessage), ErrorMessage}
            };
        }
    }
}
