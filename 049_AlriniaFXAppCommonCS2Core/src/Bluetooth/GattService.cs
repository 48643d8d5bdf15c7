/*
 * Holds one GATT service: handle, UUID, an untyped platform object slot and its list of
 * characteristics, plus a short text summary.
 */
using System.Collections.Generic;
using System.Text;

namespace Alrinia.FX.App.Common.CS2.Core.Bluetooth
{
    /// <summary>
    /// Explicit 16-bit values, so member order does not affect them.
    /// </summary>
    public enum GattServiceUUID
    {
        GenericAccess = 0x1800,
        GenericAttribute = 0x1801,
        HealthThermomenter = 0x1809

    }

    public class GattService
    {
        public ushort Handle;

        public GattUuid Uuid { get; set; } = new GattUuid();

        public object ServiceObject { get; set; } = null;

        public List<GattCharacteristic> Characteristics { get; set; } = new List<GattCharacteristic>();

        /// <summary>
        /// Reports only the number of characteristics; each characteristic prints its own detail.
        /// </summary>
        public string ToInfoString(string prefix = "")
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(prefix + "Service:");
            sb.AppendLine(prefix + "UUID            = " + Uuid.Uuid);
            sb.AppendLine($"{prefix}Handle          = {Handle}");
            sb.AppendLine($"{prefix}Characteristics = {Characteristics.Count}");
            return sb.ToString();
        }
    }
}
