/*
 * Marks the start of a file system structure migration and carries only its identifier string.
 * ToDictionary exposes that string under the key Guid, even when it is null.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("File System Structure Migration Started")]
    public class FileSystemStructureMigrationStartedEvent : EventBase
    {
        [DisplayName("GUID")]
        public string Guid { get; set; }

        /// <summary>
        /// The identifier is stored as given, with no format check.
        /// </summary>
        public FileSystemStructureMigrationStartedEvent(string guid) : base(nameof(FileSystemStructureMigrationStartedEvent))
        {
            Guid = guid;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(Guid), Guid }
        };
    }
}
