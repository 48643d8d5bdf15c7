/*
 * Reports the end of a file system structure migration for one directory, with an identifier, a
 * success flag and an error message. ToDictionary passes the strings through and formats the flag
 * with the invariant culture, giving "True" or "False".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("File System Structure Migration Completed")]
    public class FileSystemStructureMigrationCompletedEvent : EventBase
    {
        [DisplayName("GUID")]
        public string Guid { get; set; }

        [DisplayName("Success")]
        public bool Success { get; set; }

        [DisplayName("Error Message")]
        public string ErrorMessage { get; set; }

        [DisplayName("Directory")]
        public string Directory { get; set; }

        /// <summary>
        /// Success and errorMessage are stored independently, and nothing here requires a message
        /// when success is false.
        /// </summary>
        public FileSystemStructureMigrationCompletedEvent(string guid, string directory, bool success, string errorMessage) : base(nameof(FileSystemStructureMigrationCompletedEvent))
        {
            Guid = guid;
            Directory = directory;
            Success = success;
            ErrorMessage = errorMessage;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>()
        {
            { nameof(Guid), Guid },
            { nameof(Directory), Directory },
            { nameof(Success), Success.ToString(CultureInfo.InvariantCulture) },
            { nameof(ErrorMessage), ErrorMessage }
        };
    }
}
