/*
 * Captures a failed serial number migration from the file system: an identifier, the file path,
 * the file's content and the error message, all kept as strings. ToDictionary copies the four
 * strings unchanged, so a null argument becomes a null value in the dictionary.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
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

        /// <summary>
        /// The parameters run guid, filePath, content, errorMessage, which is not the property
        /// declaration order. Because all four are strings, callers must keep this positional
        /// order.
        /// </summary>
        public FileSystemSerialNumberMigrationFailedEvent(string guid, string filePath, string content, string errorMessage) : base(nameof(FileSystemSerialNumberMigrationFailedEvent))
        {
            Guid = guid;
            FilePath = filePath;
            Content = content;
            ErrorMessage = errorMessage;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>()
        {
            { nameof(Guid), Guid },
            { nameof(FilePath), FilePath },
            { nameof(Content), Content },
            { nameof(ErrorMessage), ErrorMessage }
        };
    }
}
