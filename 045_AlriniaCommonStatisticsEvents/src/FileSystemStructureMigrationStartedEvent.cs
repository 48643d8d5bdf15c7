/*
 * Marks the start of a file system structure migration and carries only a GUID. The completed
 * event carries the same kind of GUID. ToDictionary returns one pair keyed "Guid" holding that
 * value as given.
 */
#nullable enable
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("File System Structure Migration Started")]
    public class FileSystemStructureMigrationStartedEvent : EventBase
    {
        [DisplayName("GUID")]
        public string Guid { get; set; }

        public FileSystemStructureMigrationStartedEvent(string guid)
            : base("FileSystemStructureMigrationStartedEvent")
        {
            Guid = guid;
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(Guid), Guid},
            };
        }
    }
}
