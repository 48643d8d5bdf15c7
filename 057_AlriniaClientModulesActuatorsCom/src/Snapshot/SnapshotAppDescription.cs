/*
 * Holds a required app name and version and renders them as "name - version", showing two or three
 * version fields.
 */
using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Snapshot
{
    public class SnapshotAppDescription
    {
        private const int AndroidOrWinVersionFieldCount = 2;
        private const int iOsVersionFieldCount = 3;

        public SnapshotAppDescription(string name, Version version)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Version = version ?? throw new ArgumentNullException(nameof(version));
        }
        public string Name { get; }
        public Version Version { get; }

        public override string ToString()
        {
            return Name + " - " + Version.ToString(GetFieldCount());
        }
        private int GetFieldCount()
        {
            return Version.Revision > -1 || (Version.Revision == -1 && Version.Build == -1) ? 2 : 3;
        }
    }
}
