/*
 * Reports the end of a file system structure migration for one GUID and directory, with a success
 * flag and an error message. The constructor's argument order (guid, directory, success,
 * errorMessage) differs from the order the properties are declared in, so positional calls must
 * follow the constructor.
 */
#nullable enable
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using System.Globalization;

namespace Alrinia.Common.Statistics.Events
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

        public FileSystemStructureMigrationCompletedEvent(string guid, string directory, bool success, string errorMessage)
            : base("FileSystemStructureMigrationCompletedEvent")
        {
            Guid = guid;
            Directory = directory;
            Success = success;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Success is written with the invariant culture as "True" or "False". The GUID, directory
        /// and error message strings pass through unchanged, even when null.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(Guid), Guid},
                {nameof(Directory), Directory },
                {nameof(Success), Success.ToString(CultureInfo.InvariantCulture) },
                {nameof(ErrorMessage), ErrorMessage}
            };
        }
    }
}
