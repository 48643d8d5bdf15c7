using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware
{
    /// <summary>
    /// Firmware version as a Renlanix controller reports it, e.g. "05.09.02-00000" (version and
    /// build) or "01-01.03.00-82300" (variant, version and build). Versions compare by major,
    /// minor, build and revision (the trailing build number); the variant is not compared. A
    /// missing part counts as 0, and text that cannot be parsed gives 0.0.0.0.
    /// </summary>
    public class FirmwareVersion : IComparable<FirmwareVersion>
    {
        private readonly string _text;

        public FirmwareVersion(string firmwareVersion)
        {
            _text = firmwareVersion ?? string.Empty;
            EmbeddedVersion.GetVersionAndVariantFromFirmware(_text, out Version parsed, out int? variant);
            Variant = variant;
            Version = Normalize(parsed);
        }

        public FirmwareVersion(int major, int minor, int build, int revision)
        {
            Version = new Version(major, minor, build, revision);
            _text = Version.ToString();
        }

        /// <summary>
        /// Variant number in front of the version ("01-..."), null when the text has none.
        /// </summary>
        public int? Variant { get; }

        /// <summary>
        /// Always four parts.
        /// </summary>
        public Version Version { get; }

        public bool IsGreaterOrEqual(FirmwareVersion other) => CompareTo(other) >= 0;

        public int CompareTo(FirmwareVersion other)
        {
            if (other is null) return 1;
            return Version.CompareTo(other.Version);
        }

        public override bool Equals(object obj) => obj is FirmwareVersion other && CompareTo(other) == 0;

        public override int GetHashCode() => Version.GetHashCode();

        public override string ToString() => _text;

        public static bool operator >=(FirmwareVersion a, FirmwareVersion b) => Compare(a, b) >= 0;
        public static bool operator <=(FirmwareVersion a, FirmwareVersion b) => Compare(a, b) <= 0;
        public static bool operator >(FirmwareVersion a, FirmwareVersion b) => Compare(a, b) > 0;
        public static bool operator <(FirmwareVersion a, FirmwareVersion b) => Compare(a, b) < 0;
        public static bool operator ==(FirmwareVersion a, FirmwareVersion b) => Compare(a, b) == 0;
        public static bool operator !=(FirmwareVersion a, FirmwareVersion b) => Compare(a, b) != 0;

        private static int Compare(FirmwareVersion a, FirmwareVersion b)
        {
            if (ReferenceEquals(a, b)) return 0;
            if (a is null) return -1;
            return a.CompareTo(b);
        }

        private static Version Normalize(Version version)
        {
            if (version == null) return new Version(0, 0, 0, 0);
            return new Version(version.Major, version.Minor, Math.Max(version.Build, 0), Math.Max(version.Revision, 0));
        }
    }
}
