/*
 * Models GATT descriptors in two layers: GattDescriptor carries the handle, UUID and owning
 * characteristic, while GattDescriptorValue carries the decoded content. GattDescriptorType
 * selects which typed fields of the value are meaningful, and the value's ToInfoString prints
 * exactly that group. The Value and Descriptor members link the two objects both ways and are
 * assigned by callers.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using ServiceObject = System.Object;
using System;
using System.Text;

namespace Alrinia.FX.App.Common.CS2.Core.Bluetooth
{
    /// <summary>
    /// Selects which group of GattDescriptorValue fields holds decoded data;
    /// CharacteristicUserDescription, CharacteristicAggregateFormat and CustomDescriptor have no
    /// dedicated fields here.
    /// </summary>
    public enum GattDescriptorType
    { 
        CharacteristicExtendedProperties,
        CharacteristicUserDescription,
        ClientCharacteristicConfiguration,
        ServerCharacteristicConfiguration,
        CharacteristicFormat,
        CharacteristicAggregateFormat,
        CustomDescriptor

    }

    public class GattDescriptor
    {
        public ushort Handle;

        public GattUuid Uuid { get; set; } = new GattUuid();

        public GattCharacteristic Characteristic;
 
        /// <summary>
        /// Null until assigned; this class's ToInfoString does not print it, so use
        /// Value.ToInfoString for the content.
        /// </summary>
        public GattDescriptorValue Value { get; set; } = null;

        /// <summary>
        /// Typed through the ServiceObject alias, which is System.Object, so any platform
        /// descriptor object fits.
        /// </summary>
        public ServiceObject DescriptorObject { get; set; } = null;

        public string ToInfoString(string prefix = "")
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(prefix + "Descriptor:");
            sb.AppendLine(prefix + "UUID   = " + Uuid.Uuid);
            sb.AppendLine($"{prefix}Handle = {Handle}");

            return sb.ToString();
        }

    }

    /// <summary>
    /// Decoded descriptor content: Data keeps the raw bytes, and the typed fields below hold the
    /// values for the kind named by DescriptorType.
    /// </summary>
    public class GattDescriptorValue
    {
        public GattDescriptor Descriptor;

        public GattDescriptorType DescriptorType { get; set; }

        public GattUuid Uuid { get; set; } = new GattUuid();

        public byte[] Data { get; set; } = null;


        // Extended Properties

        public bool ExtPropIsReliableWriteEnabled;
        public bool ExtPropIsAuxiliariesWritable;


        // Client Char. Config.

        public bool ClientCharConfigIsSubscribeToNotification { get; set; }
        public bool ClientCharConfigIsSubscribeToIndication { get; set; }


        // Server Char. Config

        public bool ServerCharConfigIsBroadcast { get; set; }


        // Char. Format

        public GattUuid CharFrmUnit { get; set; } = new GattUuid();

        public byte CharFrmFormat { get; set; }
        public byte CharFrmExponent { get; set; }

        public GattUuid CharFrmDescription { get; set; } = new GattUuid();

        public byte CharFrmNameSpace { get; set; }


        /// <summary>
        /// Prints UUID, type and raw data for every kind, then adds type-specific lines in the
        /// switch; kinds without a case stop after the data line.
        /// </summary>
        public string ToInfoString(string prefix = "")
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(prefix + "Descriptor Value:");
            sb.AppendLine(prefix + "UUID                = " + Uuid.Uuid);
            sb.AppendLine($"{prefix}Type                = {DescriptorType}");
            // Null Data prints as "[0] " with nothing after the count, while the bytes 01 00 print
            // as "[2] 01-00".
            sb.AppendLine($"{prefix}Data (bytes)        = [{((Data != null) ? Data.Length : 0)}] {((Data != null) ? BitConverter.ToString(Data) : string.Empty) }");

            switch (DescriptorType)
            {
                case GattDescriptorType.CharacteristicExtendedProperties:

                    sb.AppendLine($"{prefix}Rel. Write Enabled  = {ExtPropIsReliableWriteEnabled}");
                    sb.AppendLine($"{prefix}Aux. Writable       = {ExtPropIsAuxiliariesWritable}");
                    break;

                case GattDescriptorType.ClientCharacteristicConfiguration:

                    sb.AppendLine($"{prefix}Subscribe to Notif. = {ClientCharConfigIsSubscribeToNotification}");
                    sb.AppendLine($"{prefix}Subscribe to Indic. = {ClientCharConfigIsSubscribeToIndication}");
                    break;

                case GattDescriptorType.ServerCharacteristicConfiguration:

                    sb.AppendLine($"{prefix}Is Broadcast        = {ServerCharConfigIsBroadcast}");
                    break;

                case GattDescriptorType.CharacteristicFormat:

                    // GattUuid values are interpolated through GattUuid.ToString, which gives the
                    // same text as Uuid, such as four hex digits for a short UUID.
                    sb.AppendLine($"{prefix}Unit UUID (charac.) = {CharFrmUnit}");
                    sb.AppendLine($"{prefix}Namespace of unit   = {CharFrmNameSpace}");
                    sb.AppendLine($"{prefix}Format desc. (UUID) = {CharFrmDescription}");
                    sb.AppendLine($"{prefix}Format              = {CharFrmFormat}");
                    sb.AppendLine($"{prefix}Exponent            = {CharFrmExponent}");

                    break;
            }

            return sb.ToString();
        }


    }
}
