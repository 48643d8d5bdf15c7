/*
 * Represents a GATT UUID in 16-bit or 128-bit form, with IsShortUuid choosing which one is
 * current; display text, name and value format all derive from that choice through the static Info
 * table.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.FX.App.Common.CS2.Core.Bluetooth
{
    public class GattUuid
    {
        public string Uuid
        {
            get
            {
                // Short form prints as four uppercase hex digits, e.g. 0x2A00 gives "2A00"; long
                // form uses Guid's default hyphenated text.
                if (!IsShortUuid)
                    return LongUuid.ToString();
                else
                    return ShortUuid.ToString("X4");
            }
        }

        public bool IsShortUuid { get; set; }

        public UInt16 ShortUuid { get; set; }

        public Guid LongUuid { get; set; }

        public override string ToString()
        {
            return (Uuid);
        }

        public string Name
        {
            // Lookups key on the Uuid text, so only short UUIDs matching a key such as "2A1C"
            // resolve; anything else gives "Unknown".
            get { return (!Info.Keys.Contains(Uuid)) ? "Unknown" : Info[Uuid].Name; }
        }

        public GattFormatType ValueFormat
        {
            get { return (!Info.Keys.Contains(Uuid)) ? GattFormatType.Unknown : Info[Uuid].Format; }
        }


        public static Dictionary<string, GattUuidInfo> Info = new Dictionary<string, GattUuidInfo>()
        {
            // Device Name
            { "2A00", new GattUuidInfo() { Name = "Device Name", Format = GattFormatType.Utf8 } },

            // Temperature format is proper for medical devices only.
            { "2A1C", new GattUuidInfo() { Name = "Temperature Measurement", Format = GattFormatType.Temperature } }
        };
    }

    public class GattUuidInfo
    {
        public string Name;
        public GattFormatType Format;
    }
}
