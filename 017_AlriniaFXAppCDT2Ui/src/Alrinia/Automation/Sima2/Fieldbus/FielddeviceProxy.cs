/*
 * Holds one fieldbus device description as a Protocol Buffers message and converts it to and from
 * the binary wire format. The message has a name, a device type and six repeated lists: read and
 * write communication entries, command and numeric-command definitions, and bit and numeric
 * indication definitions. Parsing enters through Parser or MergeFrom(CodedInputStream), which hand
 * control to InternalMergeFrom; writing goes from WriteTo into InternalWriteTo, and CalculateSize
 * must give the byte count of the same fields. Scalars left at their defaults (empty name,
 * Undefined type) are skipped when writing, hashing and merging, while incoming repeated entries
 * are appended to the existing lists rather than replacing them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Alrinia.Automation.Sima2.Fieldbus {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class FielddeviceProxy : pb::IMessage<FielddeviceProxy>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds a fresh empty instance for every parse, so parsed
    /// messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<FielddeviceProxy> _parser = new pb::MessageParser<FielddeviceProxy>(() => new FielddeviceProxy());
    /// <summary>
    /// Holds fields whose tags this type does not recognise, so they survive a parse-and-write
    /// round trip; stays null until such a field is read or merged, which is why every use either
    /// checks for null or goes through UnknownFieldSet helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<FielddeviceProxy> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 selects the sixth message type in SimaProcessimageReflection's file descriptor; it
      // must match the declaration order there, or reflection and JSON formatting will describe
      // the wrong message.
      get { return global::Alrinia.Automation.Sima2.Fieldbus.SimaProcessimageReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface form, so callers holding a plain IMessage get the same static
      // descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FielddeviceProxy() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FielddeviceProxy(FielddeviceProxy other) : this() {
      // The string is immutable and the enum is a value, so both are assigned directly; the
      // repeated lists are cloned, element messages included, so editing the copy does not reach
      // the source.
      name_ = other.name_;
      deviceType_ = other.deviceType_;
      read_ = other.read_.Clone();
      write_ = other.write_.Clone();
      commands_ = other.commands_.Clone();
      numericCommands_ = other.numericCommands_.Clone();
      bitIndications_ = other.bitIndications_.Clone();
      numericIndications_ = other.numericIndications_.Clone();
      // Unknown fields are copied as well, so a clone writes the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FielddeviceProxy Clone() {
      return new FielddeviceProxy(this);
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Defaults to empty, which counts as not set: an empty name is not written, does not feed the
    /// hash, and does not overwrite anything when merged.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        // Null is rejected with ArgumentNullException, so the Name.Length checks elsewhere never
        // see null.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "deviceType" field.</summary>
    public const int DeviceTypeFieldNumber = 2;
    /// <summary>
    /// Undefined is the default and, like an empty name, means not set for writing, hashing and
    /// merging.
    /// </summary>
    private global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType deviceType_ = global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType.Undefined;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType DeviceType {
      get { return deviceType_; }
      set {
        deviceType_ = value;
      }
    }

    /// <summary>Field number for the "Read" field.</summary>
    public const int ReadFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2 = 26): each entry is written as a
    /// length-delimited FielddeviceCommEntry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceCommEntry> _repeated_read_codec
        = pb::FieldCodec.ForMessage(26, global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceCommEntry.Parser);
    /// <summary>
    /// Readonly and created empty, so callers change the contents through Read but can never
    /// replace the list or find it null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceCommEntry> read_ = new pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceCommEntry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceCommEntry> Read {
      get { return read_; }
    }

    /// <summary>Field number for the "Write" field.</summary>
    public const int WriteFieldNumber = 4;
    /// <summary>
    /// Tag 34 = 4 &lt;&lt; 3 | 2, the length-delimited key for field 4.
    /// </summary>
    private static readonly pb::FieldCodec<global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceCommEntry> _repeated_write_codec
        = pb::FieldCodec.ForMessage(34, global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceCommEntry.Parser);
    private readonly pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceCommEntry> write_ = new pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceCommEntry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceCommEntry> Write {
      get { return write_; }
    }

    /// <summary>Field number for the "Commands" field.</summary>
    public const int CommandsFieldNumber = 5;
    /// <summary>
    /// Tag 42 = 5 &lt;&lt; 3 | 2, the length-delimited key for field 5.
    /// </summary>
    private static readonly pb::FieldCodec<global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinition> _repeated_commands_codec
        = pb::FieldCodec.ForMessage(42, global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinition.Parser);
    private readonly pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinition> commands_ = new pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinition>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinition> Commands {
      get { return commands_; }
    }

    /// <summary>Field number for the "NumericCommands" field.</summary>
    public const int NumericCommandsFieldNumber = 6;
    /// <summary>
    /// Tag 50 = 6 &lt;&lt; 3 | 2, the length-delimited key for field 6.
    /// </summary>
    private static readonly pb::FieldCodec<global::Alrinia.Automation.Sima2.Fieldbus.CmdNumericDefinition> _repeated_numericCommands_codec
        = pb::FieldCodec.ForMessage(50, global::Alrinia.Automation.Sima2.Fieldbus.CmdNumericDefinition.Parser);
    private readonly pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.CmdNumericDefinition> numericCommands_ = new pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.CmdNumericDefinition>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.CmdNumericDefinition> NumericCommands {
      get { return numericCommands_; }
    }

    /// <summary>Field number for the "BitIndications" field.</summary>
    public const int BitIndicationsFieldNumber = 7;
    /// <summary>
    /// Tag 58 = 7 &lt;&lt; 3 | 2, the length-delimited key for field 7.
    /// </summary>
    private static readonly pb::FieldCodec<global::Alrinia.Automation.Sima2.Fieldbus.IndBitDefinition> _repeated_bitIndications_codec
        = pb::FieldCodec.ForMessage(58, global::Alrinia.Automation.Sima2.Fieldbus.IndBitDefinition.Parser);
    private readonly pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.IndBitDefinition> bitIndications_ = new pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.IndBitDefinition>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.IndBitDefinition> BitIndications {
      get { return bitIndications_; }
    }

    /// <summary>Field number for the "NumericIndications" field.</summary>
    public const int NumericIndicationsFieldNumber = 8;
    /// <summary>
    /// Tag 66 = 8 &lt;&lt; 3 | 2, the length-delimited key for field 8.
    /// </summary>
    private static readonly pb::FieldCodec<global::Alrinia.Automation.Sima2.Fieldbus.IndNumericDefinition> _repeated_numericIndications_codec
        = pb::FieldCodec.ForMessage(66, global::Alrinia.Automation.Sima2.Fieldbus.IndNumericDefinition.Parser);
    private readonly pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.IndNumericDefinition> numericIndications_ = new pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.IndNumericDefinition>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Alrinia.Automation.Sima2.Fieldbus.IndNumericDefinition> NumericIndications {
      get { return numericIndications_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A non-FielddeviceProxy argument becomes null here and so compares unequal.
      return Equals(other as FielddeviceProxy);
    }

    /// <summary>
    /// Value equality: compares each scalar, then each repeated list element by element in order,
    /// and finally the unknown fields. Two messages parsed from the same bytes therefore compare
    /// equal, while the same entries in a different order do not.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(FielddeviceProxy other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Name != other.Name) return false;
      if (DeviceType != other.DeviceType) return false;
      if(!read_.Equals(other.read_)) return false;
      if(!write_.Equals(other.write_)) return false;
      if(!commands_.Equals(other.commands_)) return false;
      if(!numericCommands_.Equals(other.numericCommands_)) return false;
      if(!bitIndications_.Equals(other.bitIndications_)) return false;
      if(!numericIndications_.Equals(other.numericIndications_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each field's hash, skipping default scalars. Every part that
      // Equals compares feeds in, so equal messages give equal hashes.
      int hash = 1;
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (DeviceType != global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType.Undefined) hash ^= DeviceType.GetHashCode();
      hash ^= read_.GetHashCode();
      hash ^= write_.GetHashCode();
      hash ^= commands_.GetHashCode();
      hash ^= numericCommands_.GetHashCode();
      hash ^= bitIndications_.GetHashCode();
      hash ^= numericIndications_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for diagnostics such as logging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to InternalWriteTo through the library's buffer-based writer.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in field-number order. Tag 10 is field 1, length-delimited (1 << 3 | 2), and
      // is followed by the UTF-8 byte length and then the bytes.
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (DeviceType != global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType.Undefined) {
        // Tag 16 = 2 << 3 | 0, a varint key; the enum is written as its int value.
        output.WriteRawTag(16);
        output.WriteEnum((int) DeviceType);
      }
      // An empty list writes nothing; otherwise each element gets its own tag and length prefix.
      read_.WriteTo(ref output, _repeated_read_codec);
      write_.WriteTo(ref output, _repeated_write_codec);
      commands_.WriteTo(ref output, _repeated_commands_codec);
      numericCommands_.WriteTo(ref output, _repeated_numericCommands_codec);
      bitIndications_.WriteTo(ref output, _repeated_bitIndications_codec);
      numericIndications_.WriteTo(ref output, _repeated_numericIndications_codec);
      // Unknown fields are written last, in the form in which they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must mirror InternalWriteTo field for field, because the library relies on this size when
      // writing length prefixes for nested messages; any mismatch corrupts the output.
      int size = 0;
      if (Name.Length != 0) {
        // The 1 is the single tag byte, since every tag here is below 128 and fits in one varint
        // byte. ComputeStringSize adds the length prefix and the UTF-8 bytes, so Name "ab" gives 1
        // + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (DeviceType != global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType.Undefined) {
        // Enum values are sized as varints; for example, value 3 costs 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DeviceType);
      }
      // Each list adds one tag byte, a length prefix and the element size per entry, and zero when
      // the list is empty.
      size += read_.CalculateSize(_repeated_read_codec);
      size += write_.CalculateSize(_repeated_write_codec);
      size += commands_.CalculateSize(_repeated_commands_codec);
      size += numericCommands_.CalculateSize(_repeated_numericCommands_codec);
      size += bitIndications_.CalculateSize(_repeated_bitIndications_codec);
      size += numericIndications_.CalculateSize(_repeated_numericIndications_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(FielddeviceProxy other) {
      // Merging null is a no-op.
      if (other == null) {
        return;
      }
      // Only non-default scalars overwrite, so merging in another message can never reset Name or
      // DeviceType to its default.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.DeviceType != global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType.Undefined) {
        DeviceType = other.DeviceType;
      }
      // Repeated fields are concatenated: merging a message with 2 Read entries into one with 3
      // leaves 5.
      read_.Add(other.read_);
      write_.Add(other.write_);
      commands_.Add(other.commands_);
      numericCommands_.Add(other.numericCommands_);
      bitIndications_.Add(other.bitIndications_);
      numericIndications_.Add(other.numericIndications_);
      // Unknown fields from the other message are merged into this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Merges into the current values instead of clearing them first, so existing list entries
      // are kept and parsed ones are appended.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, and
      // that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any unrecognised tag is stored rather than dropped, so it is written back out
            // unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // The setter's null check applies; if tag 10 appears more than once, the last name in
            // the input wins.
            Name = input.ReadString();
            break;
          }
          case 16: {
            // Cast without a range check, so a number that FieldbusDeviceType does not name is
            // kept as that raw int.
            DeviceType = (global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType) input.ReadEnum();
            break;
          }
          case 26: {
            // Each tag-26 record appends one parsed FielddeviceCommEntry to Read, so entries build
            // up in input order.
            read_.AddEntriesFrom(ref input, _repeated_read_codec);
            break;
          }
          case 34: {
            write_.AddEntriesFrom(ref input, _repeated_write_codec);
            break;
          }
          case 42: {
            commands_.AddEntriesFrom(ref input, _repeated_commands_codec);
            break;
          }
          case 50: {
            numericCommands_.AddEntriesFrom(ref input, _repeated_numericCommands_codec);
            break;
          }
          case 58: {
            bitIndications_.AddEntriesFrom(ref input, _repeated_bitIndications_codec);
            break;
          }
          case 66: {
            numericIndications_.AddEntriesFrom(ref input, _repeated_numericIndications_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
