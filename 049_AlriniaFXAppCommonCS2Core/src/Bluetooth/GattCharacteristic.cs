/*
 * Holds one GATT characteristic as plain data: attribute handle, UUID, owning GattService, raw
 * value bytes, capability flags, property and descriptor lists, and an untyped object slot. Both
 * lists start empty and Value starts null. The derived properties and ToInfoString only read these
 * fields, so callers fill the object first and then query or print it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Windows.Storage.Streams;
using Windows.UI.Popups;

namespace Alrinia.FX.App.Common.CS2.Core.Bluetooth
{
    public class GattCharacteristic
    {
        public ushort Handle { get; set; }

        public GattUuid Uuid { get; set; } = new GattUuid();
        
        public GattService Service { get; set; }
        
        public byte[] Value { get; set; } = null;

        public bool HasExtendedProperties { get; set; }

        public bool IsBroadcastable { get; set; }

        public bool IsReadable { get; set; }
        
        public bool IsWriteable { get; set; }

        public bool IsWritableWithoutResponse { get; set; }

        public bool IsSignedWritable { get; set; }

        public bool IsNotifiable { get; set; }

        public bool IsIndicatable { get; set; }

        public object CharacteristicObject { get; set; } = null;

        public List<GattProperty> Properties { get; set; } = new List<GattProperty>();

        public List<GattDescriptor> Descriptors { get; set; } = new List<GattDescriptor>();

        public int ValueLength
        {
            // Zero when Value is null, so callers need no null check; an empty array also gives 0.
            get { return ((Value == null) ? 0 : Value.Length); }
        }

        public string ValueArray
        {
            // Hex bytes joined by dashes, for example {0x01, 0xAB} gives "01-AB"; a null Value
            // yields an empty string.
            get { return (Value == null) ? string.Empty : BitConverter.ToString(Value); }
        }

        public string ValueString
        {
            get { return (Value == null) ? string.Empty : BitConverter.ToString(Value); }
        }

        /// <summary>
        /// Builds one line per field, each starting with prefix so nested output can be indented;
        /// the value line shows length then hex, e.g. "[2] 01-AB".
        /// </summary>
        public string ToInfoString(string prefix = "")
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(prefix + "Characteristic:");
            sb.AppendLine(prefix + "UUID               = " + Uuid.Uuid);
            sb.AppendLine($"{prefix}Handle             = {Handle}");
            sb.AppendLine($"{prefix}Descriptors        = {Descriptors.Count}");
            sb.AppendLine($"{prefix}Value (bytes)      = [{ValueLength}] {ValueArray}");
            sb.AppendLine($"{prefix}Has Ext. Prop.     = {HasExtendedProperties}");
            sb.AppendLine($"{prefix}Is Broadcastable   = {IsBroadcastable}");
            sb.AppendLine($"{prefix}Is Readable        = {IsReadable}");
            sb.AppendLine($"{prefix}Is Writeable       = {IsWriteable}");
            sb.AppendLine($"{prefix}Is Writable w.Resp = {IsWritableWithoutResponse}");
            sb.AppendLine($"{prefix}Is Signed Writable = {IsSignedWritable}");
            sb.AppendLine($"{prefix}Is Notifiable      = {IsNotifiable}");
            sb.AppendLine($"{prefix}Is Indicatable     = {IsIndicatable}");

            return sb.ToString();
        }
    }
}
