/*
 * Provides protobuf serialization for field-bus configuration messages: a static holder builds one
 * file descriptor from an embedded serialized descriptor plus the process-image descriptor it
 * depends on, and maps the message types onto CLR classes and their parsers. Fielddevice carries
 * five scalar values for one device, and FieldbusTopology carries a redundancy mode and a repeated
 * list of Fielddevice messages. Each message writes only fields that differ from their defaults,
 * sizes itself under the same conditions, and parses by switching on wire tags. Unrecognized tags
 * are kept, so they survive a read-then-write round trip. Each message's Descriptor property looks
 * itself up by index, so that index must match the message's position in the file descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Alrinia.Automation.Sima2.Fieldbus {

  /// <summary>Holder for reflection information generated from sima-fieldbus.proto</summary>
  public static partial class SimaFieldbusReflection {
    #region Static variables
    /// <summary>
    /// Assigned once by the static constructor; C# runs that constructor before any static member
    /// is first used, so callers of Descriptor never see this field unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    #endregion
    #region Descriptor
    /// <summary>File descriptor for sima-fieldbus.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs once, on first use of this class. Reading the dependency's Descriptor here triggers
    /// that class's own static constructor first, so the process-image descriptor exists before
    /// this file's descriptor is built from it.
    /// </summary>
    static SimaFieldbusReflection() {
      // The Base64 chunks are joined and decoded into the serialized descriptor bytes. The last
      // argument lists one enum and three message types in declaration order, each paired with its
      // parser and the property names used to bind fields to reflection.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(global::System.Convert.FromBase64String(
          string.Concat(
            "ChNzaW1hLWZpZWxkYnVzLnByb3RvGhdzaW1hLXByb2Nlc3NpbWFnZS5wcm90",
            "byKVAQoLRmllbGRkZXZpY2USDwoHQWRkcmVzcxgBIAEoDRIYChBUb3BvbG9n",
            "eVBvc2l0aW9uGAIgASgNEicKCkRldmljZVR5cGUYAyABKA4yEy5GaWVsZGJ1",
            "c0RldmljZVR5cGUSFgoOVmlydHVhbEFkZHJlc3MYBCABKA0SGgoSUHJvY2Vz",
            "c0ltYWdlT2Zmc2V0GAUgASgNImIKEEZpZWxkYnVzVG9wb2xvZ3kSLwoOcmVk",
            "dW5kYW5jeXR5cGUYASABKA4yFy5GaWVsZGJ1c1JlZHVuZGFuY3lUeXBlEh0K",
            "B2RldmljZXMYAiADKAsyDC5GaWVsZGRldmljZSJdChJGaWVsZGJ1c0RlZmlu",
            "aXRpb24SIgoHcHJveGllcxgBIAMoCzIRLkZpZWxkZGV2aWNlUHJveHkSIwoI",
            "dG9wb2xvZ3kYAiADKAsyES5GaWVsZGJ1c1RvcG9sb2d5KjoKFkZpZWxkYnVz",
            "UmVkdW5kYW5jeVR5cGUSCAoETm9uZRAAEgwKCExpbmVGdWxsEAESCAoETG9v",
            "cBAEQiGqAh5BdW1hLkF1dG9tYXRpb24uU2ltYTIuRmllbGRidXNiBnByb3Rv",
            "Mw==")),
          new pbr::FileDescriptor[] { global::Alrinia.Automation.Sima2.Fieldbus.SimaProcessimageReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] { typeof(global::Alrinia.Automation.Sima2.Fieldbus.FieldbusRedundancyType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Automation.Sima2.Fieldbus.Fielddevice), global::Alrinia.Automation.Sima2.Fieldbus.Fielddevice.Parser, new[]{ "Address", "TopologyPosition", "DeviceType", "VirtualAddress", "ProcessImageOffset" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Automation.Sima2.Fieldbus.FieldbusTopology), global::Alrinia.Automation.Sima2.Fieldbus.FieldbusTopology.Parser, new[]{ "Redundancytype", "Devices" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDefinition), global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDefinition.Parser, new[]{ "Proxies", "Topology" }, null, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class Fielddevice : pb::IMessage<Fielddevice>
      , pb::IBufferMessage
      {
    /// <summary>
    /// One parser is shared by all callers; its factory hands each parse a fresh, empty Fielddevice
    /// to fill in.
    /// </summary>
    private static readonly pb::MessageParser<Fielddevice> _parser = new pb::MessageParser<Fielddevice>(() => new Fielddevice());
    /// <summary>
    /// Stays null until an unrecognized field is parsed or merged in; a null set adds nothing to
    /// equality, hashing, size or output.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public static pb::MessageParser<Fielddevice> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 because Fielddevice is the first message type in the file descriptor; reordering
      // the types would require changing this index.
      get { return global::Alrinia.Automation.Sima2.Fieldbus.SimaFieldbusReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public Fielddevice() {
      // OnConstruction is a partial hook; if no other part of the class implements it, C# drops
      // this call entirely.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public Fielddevice(Fielddevice other) : this() {
      address_ = other.address_;
      topologyPosition_ = other.topologyPosition_;
      deviceType_ = other.deviceType_;
      virtualAddress_ = other.virtualAddress_;
      processImageOffset_ = other.processImageOffset_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public Fielddevice Clone() {
      // Same result as the copy constructor: a new, independent message with equal field values
      // and unknown fields.
      return new Fielddevice(this);
    }

    /// <summary>Field number for the "Address" field.</summary>
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Zero is both the default and the value that is never written to the wire, so an address of 0
    /// cannot be told apart from an unset one.
    /// </summary>
    private uint address_;
    /// <summary>
    /// byte address of the field device in the network
    /// for PROFIBUS: slave address (16-124)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public uint Address {
      get { return address_; }
      set {
        address_ = value;
      }
    }

    /// <summary>Field number for the "TopologyPosition" field.</summary>
    public const int TopologyPositionFieldNumber = 2;
    /// <summary>
    /// Because 0 is also the default and is skipped on output, a device at topology position 0
    /// serializes exactly like one whose position was never set.
    /// </summary>
    private uint topologyPosition_;
    /// <summary>
    /// position in bus topology.
    /// 0 = first slave (work group master doesn't count as first device)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public uint TopologyPosition {
      get { return topologyPosition_; }
      set {
        topologyPosition_ = value;
      }
    }

    /// <summary>Field number for the "DeviceType" field.</summary>
    public const int DeviceTypeFieldNumber = 3;
    /// <summary>
    /// Undefined is the default, so Undefined is treated as "not set" and is left out of the
    /// serialized output.
    /// </summary>
    private global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType deviceType_ = global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType.Undefined;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType DeviceType {
      get { return deviceType_; }
      set {
        deviceType_ = value;
      }
    }

    /// <summary>Field number for the "VirtualAddress" field.</summary>
    public const int VirtualAddressFieldNumber = 4;
    /// <summary>
    /// Zero is the default and is not serialized.
    /// </summary>
    private uint virtualAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public uint VirtualAddress {
      get { return virtualAddress_; }
      set {
        virtualAddress_ = value;
      }
    }

    /// <summary>Field number for the "ProcessImageOffset" field.</summary>
    public const int ProcessImageOffsetFieldNumber = 5;
    /// <summary>
    /// Zero is the default and is not serialized, so an offset of 0 takes no bytes on the wire.
    /// </summary>
    private uint processImageOffset_;
    /// <summary>
    /// start offset of the proxy in the process image
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public uint ProcessImageOffset {
      get { return processImageOffset_; }
      set {
        processImageOffset_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public override bool Equals(object other) {
      // The as-cast yields null for any non-Fielddevice object, which the typed overload turns
      // into false.
      return Equals(other as Fielddevice);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public bool Equals(Fielddevice other) {
      // Compares the five fields by value and then the unknown-field sets; any single difference
      // makes the messages unequal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Address != other.Address) return false;
      if (TopologyPosition != other.TopologyPosition) return false;
      if (DeviceType != other.DeviceType) return false;
      if (VirtualAddress != other.VirtualAddress) return false;
      if (ProcessImageOffset != other.ProcessImageOffset) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field. XOR lets values cancel: with
      // Address 5 and TopologyPosition 5, both uint hashes are 5 and 5^5 is 0, leaving 1, the same
      // hash as an empty message. Equal messages still always hash equally.
      int hash = 1;
      if (Address != 0) hash ^= Address.GetHashCode();
      if (TopologyPosition != 0) hash ^= TopologyPosition.GetHashCode();
      if (DeviceType != global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType.Undefined) hash ^= DeviceType.GetHashCode();
      if (VirtualAddress != 0) hash ^= VirtualAddress.GetHashCode();
      if (ProcessImageOffset != 0) hash ^= ProcessImageOffset.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public override string ToString() {
      // Produces the diagnostic JSON text of the message, which the DebuggerDisplay attribute also
      // shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below, so that method holds the actual
      // field encoding.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left by three, ORed with wire type 0 (varint): field
      // 1 gives 8, field 2 gives 16, and so on up to field 5, which gives 40. Fields at their
      // default are skipped.
      if (Address != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Address);
      }
      if (TopologyPosition != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(TopologyPosition);
      }
      if (DeviceType != global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType.Undefined) {
        output.WriteRawTag(24);
        // The enum is written as its integer value in varint form.
        output.WriteEnum((int) DeviceType);
      }
      if (VirtualAddress != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(VirtualAddress);
      }
      if (ProcessImageOffset != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(ProcessImageOffset);
      }
      // Unknown fields are written after all known fields, so bytes read from a newer schema are
      // passed through unchanged.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public int CalculateSize() {
      // Every tag here is below 128, so each takes exactly 1 byte, plus the varint size of the
      // value. For example, Address 100 adds 1+1=2 bytes and Address 200 adds 1+2=3. The skip
      // conditions must match InternalWriteTo, or the computed size would disagree with the bytes
      // written.
      int size = 0;
      if (Address != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Address);
      }
      if (TopologyPosition != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TopologyPosition);
      }
      if (DeviceType != global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType.Undefined) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DeviceType);
      }
      if (VirtualAddress != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(VirtualAddress);
      }
      if (ProcessImageOffset != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ProcessImageOffset);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public void MergeFrom(Fielddevice other) {
      // A null source is ignored, so merging null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite, so a merge can set a field but never reset it to
      // 0 or Undefined.
      if (other.Address != 0) {
        Address = other.Address;
      }
      if (other.TopologyPosition != 0) {
        TopologyPosition = other.TopologyPosition;
      }
      if (other.DeviceType != global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType.Undefined) {
        DeviceType = other.DeviceType;
      }
      if (other.VirtualAddress != 0) {
        VirtualAddress = other.VirtualAddress;
      }
      if (other.ProcessImageOffset != 0) {
        ProcessImageOffset = other.ProcessImageOffset;
      }
      // Unknown fields from the source are combined with this message's own set rather than
      // replacing it.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom below; fields already set on this instance are
      // overwritten by any values read.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current message's limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not matched below is stored, including a known field number sent with a
            // different wire type; for example, tag 10 (field 1, length-delimited) lands here and
            // does not set Address.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // When a field appears more than once in the input, the last value read is kept.
            Address = input.ReadUInt32();
            break;
          }
          case 16: {
            TopologyPosition = input.ReadUInt32();
            break;
          }
          case 24: {
            // The integer is cast without checking, so a value with no named enum member is still
            // stored and written back unchanged.
            DeviceType = (global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType) input.ReadEnum();
            break;
          }
          case 32: {
            VirtualAddress = input.ReadUInt32();
            break;
          }
          case 40: {
            ProcessImageOffset = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class FieldbusTopology : pb::IMessage<FieldbusTopology>
      , pb::IBufferMessage
      {
    /// <summary>
    /// Shared parser whose factory creates an empty FieldbusTopology for each parse.
    /// </summary>
    private static readonly pb::MessageParser<FieldbusTopology> _parser = new pb::MessageParser<FieldbusTopology>(() => new FieldbusTopology());
    /// <summary>
    /// Null until an unrecognized field is parsed or merged in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public static pb::MessageParser<FieldbusTopology> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 because FieldbusTopology is the second message type in the file descriptor.
      get { return global::Alrinia.Automation.Sima2.Fieldbus.SimaFieldbusReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public FieldbusTopology() {
      // Calls the optional partial hook; the call is dropped when no implementation exists.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public FieldbusTopology(FieldbusTopology other) : this() {
      // The redundancy value is copied directly. The device list is cloned so that the copy gets
      // its own list, and adding or removing devices on one message leaves the other unchanged.
      redundancytype_ = other.redundancytype_;
      devices_ = other.devices_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public FieldbusTopology Clone() {
      // Returns an independent copy through the copy constructor.
      return new FieldbusTopology(this);
    }

    /// <summary>Field number for the "Redundancytype" field.</summary>
    public const int RedundancytypeFieldNumber = 1;
    /// <summary>
    /// None is the default; like the other defaults, it is treated as unset and not serialized.
    /// </summary>
    private global::Alrinia.Automation.Sima2.Fieldbus.FieldbusRedundancyType redundancytype_ = global::Alrinia.Automation.Sima2.Fieldbus.FieldbusRedundancyType.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public global::Alrinia.Automation.Sima2.Fieldbus.FieldbusRedundancyType Redundancytype {
      get { return redundancytype_; }
      set {
        redundancytype_ = value;
      }
    }

    /// <summary>Field number for the "Devices" field.</summary>
    public const int DevicesFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (length-delimited), so each device is written and read as
    /// a nested message. The same codec is used for writing, sizing and reading, which keeps the
    /// three consistent.
    /// </summary>
    private static readonly pb::FieldCodec<global::Alrinia.Automation.Sima2.Fieldbus.Fielddevice> _repeated_devices_codec
        = pb::FieldCodec.ForMessage(18, global::Alrinia.Automation.Sima2.Fieldbus.Fielddevice.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so the list is never null; callers change its
    /// contents instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.Fielddevice> devices_ = new pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.Fielddevice>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.Fielddevice> Devices {
      get { return devices_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public override bool Equals(object other) {
      // The as-cast makes comparison with any other type return false.
      return Equals(other as FieldbusTopology);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public bool Equals(FieldbusTopology other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Redundancytype != other.Redundancytype) return false;
      // The device lists are compared element by element using Fielddevice equality.
      if(!devices_.Equals(other.devices_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public override int GetHashCode() {
      int hash = 1;
      if (Redundancytype != global::Alrinia.Automation.Sima2.Fieldbus.FieldbusRedundancyType.None) hash ^= Redundancytype.GetHashCode();
      // The device list's hash is always mixed in, even when the list is empty, unlike the scalar
      // field, which is mixed in only when set.
      hash ^= devices_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1 as a varint; the enum is omitted when it is None.
      if (Redundancytype != global::Alrinia.Automation.Sima2.Fieldbus.FieldbusRedundancyType.None) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Redundancytype);
      }
      // Writes one tag-18 record per device, in list order; an empty list writes nothing.
      devices_.WriteTo(ref output, _repeated_devices_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public int CalculateSize() {
      int size = 0;
      if (Redundancytype != global::Alrinia.Automation.Sima2.Fieldbus.FieldbusRedundancyType.None) {
        // 1 byte for the tag plus the varint size of the enum value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Redundancytype);
      }
      // Adds, for each device, its tag, its length prefix and its encoded size, as computed by the
      // codec.
      size += devices_.CalculateSize(_repeated_devices_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public void MergeFrom(FieldbusTopology other) {
      // A null source is a no-op.
      if (other == null) {
        return;
      }
      // Overwrites the redundancy mode only when the source's value is not None.
      if (other.Redundancytype != global::Alrinia.Automation.Sima2.Fieldbus.FieldbusRedundancyType.None) {
        Redundancytype = other.Redundancytype;
      }
      // Devices are appended rather than replaced: merging a source with 2 devices into a topology
      // with 3 leaves 5.
      devices_.Add(other.devices_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to InternalMergeFrom through ReadRawMessage.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "4.30.0-rc2")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads until ReadTag reports the end of the message.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unmatched tags are kept in the unknown-field set for round-tripping.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Unchecked cast; unnamed enum values are kept as their integer.
            Redundancytype = (global::Alrinia.Automation.Sima2.Fieldbus.FieldbusRedundancyType) input.ReadEnum();
            break;
          }
          case 18: {
            // Each tag-18 record parses one Fielddevice and appends it, so devices spread over
            // several records end up in one list, in input order.
            devices_.AddEntriesFrom(ref input, _repeated_devices_codec);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
