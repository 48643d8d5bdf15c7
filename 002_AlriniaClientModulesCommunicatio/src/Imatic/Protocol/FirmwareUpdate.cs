/*
 * Defines four message types for starting a firmware update and checking on it.
 * FirmwareUpdateRequest carries a target and a firmware type, and FirmwareUpdateResponse carries a
 * result code, error line, address range, byte count and estimated target.
 * FirmwareUpdateStatusRequest has no fields, and FirmwareUpdateStatusResponse carries a status
 * code, progress and an error code. Each class encodes itself with the Google.Protobuf coded
 * streams: CalculateSize sizes the message, WriteTo writes each non-zero field as a one-byte tag
 * plus a varint, and MergeFrom(CodedInputStream) reads tags until the input ends. Zero values are
 * never written and never overwrite on merge, so on the wire zero and absent look the same. Tags
 * the class doesn't know are kept in an unknown-field set and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Alrinia.Client.Modules.Communication.Imatic.Protocol {

  /// <summary>
  ///  Request to start a firmware update for the given target, expects FirmwareUpdateResponse
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class FirmwareUpdateRequest : pb::IMessage<FirmwareUpdateRequest> {
    /// <summary>
    /// One parser is shared by all callers of Parser. Its factory lambda gives it a new empty
    /// instance to fill on each parse, so parsed messages don't share field state.
    /// </summary>
    private static readonly pb::MessageParser<FirmwareUpdateRequest> _parser = new pb::MessageParser<FirmwareUpdateRequest>(() => new FirmwareUpdateRequest());
    /// <summary>
    /// Holds fields read from the wire whose tags this class doesn't define. It stays null until
    /// such a field arrives, and is carried through the copy constructor, merge, equality, hashing
    /// and WriteTo so those fields survive a read-and-write pass.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Entry point for decoding, as in FirmwareUpdateRequest.Parser.ParseFrom(bytes); parsing fills
    /// a fresh instance through MergeFrom(CodedInputStream) below.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<FirmwareUpdateRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message type listed in the FirmwareUpdateReflection
      // descriptor. The index must match that position, or reflection and the JSON text from
      // ToString would use another message's field names.
      get { return global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Lets code that holds only an IMessage reach the same static descriptor as the typed
      // property.
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves both fields at their zero enum value, which is also what parsing an empty byte stream
    /// produces.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FirmwareUpdateRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FirmwareUpdateRequest(FirmwareUpdateRequest other) : this() {
      // Enum fields are value types, so assigning them gives the copy its own values; later
      // changes to either message don't affect the other's target or firmware type.
      target_ = other.target_;
      firmwareType_ = other.firmwareType_;
      // The unknown fields go through UnknownFieldSet.Clone rather than sharing the reference with
      // other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FirmwareUpdateRequest Clone() {
      // Returns a new instance built by the copy constructor above.
      return new FirmwareUpdateRequest(this);
    }

    /// <summary>Field number for the "target" field.</summary>
    public const int TargetFieldNumber = 1;
    /// <summary>
    /// Starts at 0, the default. WriteTo, CalculateSize and MergeFrom all treat a zero target as
    /// unset, so it is never sent.
    /// </summary>
    private global::Alrinia.Client.Modules.Communication.Imatic.Protocol.Target target_ = 0;
    /// <summary>
    ///  target to be updated
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Alrinia.Client.Modules.Communication.Imatic.Protocol.Target Target {
      get { return target_; }
      set {
        // No range check: any integer cast to Target is stored and later written as is, even one
        // with no named member.
        target_ = value;
      }
    }

    /// <summary>Field number for the "firmware_type" field.</summary>
    public const int FirmwareTypeFieldNumber = 2;
    /// <summary>
    /// Follows the same zero-as-unset rule as target_. Field number 2 with varint wire type gives
    /// the tag 16 used in WriteTo and MergeFrom.
    /// </summary>
    private global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareType firmwareType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareType FirmwareType {
      get { return firmwareType_; }
      set {
        firmwareType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast yields null for an object of any other type, and the typed overload turns that
      // null into false.
      return Equals(other as FirmwareUpdateRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(FirmwareUpdateRequest other) {
      // Comparing with null gives false and never throws.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is equal to itself without comparing fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared as plain enum values in field-number order; the first difference
      // returns false.
      if (Target != other.Target) return false;
      if (FirmwareType != other.FirmwareType) return false;
      // Uses the static object.Equals, so two messages that both have no unknown fields (both
      // null) compare equal without dereferencing null.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Seeded with 1, and only non-zero fields are XORed in, so a message with all defaults and
      // no unknown fields hashes to 1. Messages that Equals calls equal get the same hash.
      int hash = 1;
      // Skipping zero matches WriteTo, which also leaves zero fields out.
      if (Target != 0) hash ^= Target.GetHashCode();
      if (FirmwareType != 0) hash ^= FirmwareType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging, using the descriptor for field
      // names.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero target is left out, as proto3 defaults are. Tag 8 is field number 1 shifted left by
      // 3, OR wire type 0 (varint).
      if (Target != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Target);
      }
      if (FirmwareType != 0) {
        // Tag 16 is field 2 shifted left by 3 with wire type 0. Fields go out in field-number
        // order.
        output.WriteRawTag(16);
        output.WriteEnum((int) FirmwareType);
      }
      // Unknown fields are appended after the known ones, so fields this class doesn't define are
      // written back out.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must add up to exactly the bytes WriteTo emits. Each present field costs one tag byte plus
      // its varint: Target 3 and FirmwareType 1 give (1+1) + (1+1) = 4 bytes, and an all-default
      // message gives 0.
      int size = 0;
      if (Target != 0) {
        // ComputeEnumSize sizes a negative enum value as a 10-byte varint. The tag byte is counted
        // separately here.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Target);
      }
      if (FirmwareType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FirmwareType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(FirmwareUpdateRequest other) {
      // A null source makes the merge a no-op, not an error.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite. Merging therefore can't reset a field back to 0; assign
      // the property for that.
      if (other.Target != 0) {
        Target = other.Target;
      }
      if (other.FirmwareType != 0) {
        FirmwareType = other.FirmwareType;
      }
      // The returned set replaces _unknownFields, so the unknown fields of both messages end up
      // here.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each pass consumes exactly
      // one field, known or unknown.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed is kept in the unknown set rather than dropped. This includes a
            // known field number with another wire type, such as tag 10 (field 1,
            // length-delimited).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Field 1 as a varint. If the tag occurs more than once, each read overwrites the last,
          // so the final value in the stream wins.
          case 8: {
            // Stores the integer cast to Target with no check, so a value with no named member is
            // kept as read.
            target_ = (global::Alrinia.Client.Modules.Communication.Imatic.Protocol.Target) input.ReadEnum();
            break;
          }
          case 16: {
            // Field 2 as a varint. The same last-one-wins rule applies.
            firmwareType_ = (global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///  Response to the request that triggered the update.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class FirmwareUpdateResponse : pb::IMessage<FirmwareUpdateResponse> {
    /// <summary>
    /// A shared parser whose factory supplies an empty response for each parse.
    /// </summary>
    private static readonly pb::MessageParser<FirmwareUpdateResponse> _parser = new pb::MessageParser<FirmwareUpdateResponse>(() => new FirmwareUpdateResponse());
    /// <summary>
    /// Collects fields with tags this class doesn't define, so they are preserved through copy,
    /// merge and WriteTo.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<FirmwareUpdateResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 ties this class to the second message type in the FirmwareUpdateReflection
      // descriptor.
      get { return global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FirmwareUpdateResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FirmwareUpdateResponse(FirmwareUpdateResponse other) : this() {
      // All six fields are value types, so the copy holds its own values; only the unknown fields
      // go through UnknownFieldSet.Clone.
      code_ = other.code_;
      errorline_ = other.errorline_;
      lowestadr_ = other.lowestadr_;
      highestadr_ = other.highestadr_;
      totalbytes_ = other.totalbytes_;
      estimatedtarget_ = other.estimatedtarget_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FirmwareUpdateResponse Clone() {
      return new FirmwareUpdateResponse(this);
    }

    /// <summary>Field number for the "code" field.</summary>
    public const int CodeFieldNumber = 1;
    /// <summary>
    /// Result code for the start request. A zero code is the default and isn't written.
    /// </summary>
    private global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateResponseCode code_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateResponseCode Code {
      get { return code_; }
      set {
        code_ = value;
      }
    }

    /// <summary>Field number for the "errorline" field.</summary>
    public const int ErrorlineFieldNumber = 2;
    /// <summary>
    /// Field 2, tag 16. Zero is left out on the wire, so a receiver can't tell an error line of 0
    /// from one that was never set.
    /// </summary>
    private uint errorline_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Errorline {
      get { return errorline_; }
      set {
        errorline_ = value;
      }
    }

    /// <summary>Field number for the "lowestadr" field.</summary>
    public const int LowestadrFieldNumber = 3;
    /// <summary>
    /// Field 3, tag 24, a varint of up to five bytes for a full 32-bit value.
    /// </summary>
    private uint lowestadr_;
    /// <summary>
    ///  start address of the update
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Lowestadr {
      get { return lowestadr_; }
      set {
        lowestadr_ = value;
      }
    }

    /// <summary>Field number for the "highestadr" field.</summary>
    public const int HighestadrFieldNumber = 4;
    /// <summary>
    /// Field 4, tag 32. Nothing in this class relates it to lowestadr_.
    /// </summary>
    private uint highestadr_;
    /// <summary>
    ///  end address of the update
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Highestadr {
      get { return highestadr_; }
      set {
        highestadr_ = value;
      }
    }

    /// <summary>Field number for the "totalbytes" field.</summary>
    public const int TotalbytesFieldNumber = 5;
    /// <summary>
    /// Field 5, tag 40. This class doesn't tie it to the address fields; each is stored and sent on
    /// its own.
    /// </summary>
    private uint totalbytes_;
    /// <summary>
    ///  total bytes of firmware update
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Totalbytes {
      get { return totalbytes_; }
      set {
        totalbytes_ = value;
      }
    }

    /// <summary>Field number for the "estimatedtarget" field.</summary>
    public const int EstimatedtargetFieldNumber = 6;
    /// <summary>
    /// Reuses the Target enum as field 6, tag 48. Zero is treated as unset, like target_ in the
    /// request.
    /// </summary>
    private global::Alrinia.Client.Modules.Communication.Imatic.Protocol.Target estimatedtarget_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Alrinia.Client.Modules.Communication.Imatic.Protocol.Target Estimatedtarget {
      get { return estimatedtarget_; }
      set {
        estimatedtarget_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // A non-response object becomes null through the as-cast, and the typed overload returns
      // false.
      return Equals(other as FirmwareUpdateResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(FirmwareUpdateResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each of the six fields is compared in field-number order, and the first mismatch returns
      // false.
      if (Code != other.Code) return false;
      if (Errorline != other.Errorline) return false;
      if (Lowestadr != other.Lowestadr) return false;
      if (Highestadr != other.Highestadr) return false;
      if (Totalbytes != other.Totalbytes) return false;
      if (Estimatedtarget != other.Estimatedtarget) return false;
      // Both sides having no unknown fields (null) counts as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-zero field, keeping the hash consistent with Equals for
      // messages that are equal.
      int hash = 1;
      if (Code != 0) hash ^= Code.GetHashCode();
      if (Errorline != 0) hash ^= Errorline.GetHashCode();
      if (Lowestadr != 0) hash ^= Lowestadr.GetHashCode();
      if (Highestadr != 0) hash ^= Highestadr.GetHashCode();
      if (Totalbytes != 0) hash ^= Totalbytes.GetHashCode();
      if (Estimatedtarget != 0) hash ^= Estimatedtarget.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order 1 to 6 with tags 8, 16, 24, 32, 40 and 48. Each
      // tag is the field number shifted left by 3 with varint wire type 0, and each is skipped
      // when its value is zero.
      if (Code != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Code);
      }
      if (Errorline != 0) {
        output.WriteRawTag(16);
        // WriteUInt32 writes a plain varint: 100 takes one byte and 300 takes two.
        output.WriteUInt32(Errorline);
      }
      if (Lowestadr != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Lowestadr);
      }
      if (Highestadr != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(Highestadr);
      }
      if (Totalbytes != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Totalbytes);
      }
      if (Estimatedtarget != 0) {
        output.WriteRawTag(48);
        output.WriteEnum((int) Estimatedtarget);
      }
      // Unknown fields follow the known ones, as in the request class.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must agree byte for byte with WriteTo. For example, Code 1, Lowestadr 4096 and Totalbytes
      // 65536 give (1+1) + (1+2) + (1+3) = 9 bytes, with the zero fields adding nothing.
      int size = 0;
      if (Code != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Code);
      }
      if (Errorline != 0) {
        // ComputeUInt32Size counts 7 value bits per varint byte, so values below 128 take one byte
        // and full 32-bit values take five.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Errorline);
      }
      if (Lowestadr != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Lowestadr);
      }
      if (Highestadr != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Highestadr);
      }
      if (Totalbytes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Totalbytes);
      }
      if (Estimatedtarget != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Estimatedtarget);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(FirmwareUpdateResponse other) {
      // A null source leaves this response unchanged.
      if (other == null) {
        return;
      }
      // Each field overwrites only when the source value is non-zero. Merging a response with
      // Errorline 0 keeps this instance's error line.
      if (other.Code != 0) {
        Code = other.Code;
      }
      if (other.Errorline != 0) {
        Errorline = other.Errorline;
      }
      if (other.Lowestadr != 0) {
        Lowestadr = other.Lowestadr;
      }
      if (other.Highestadr != 0) {
        Highestadr = other.Highestadr;
      }
      if (other.Totalbytes != 0) {
        Totalbytes = other.Totalbytes;
      }
      if (other.Estimatedtarget != 0) {
        Estimatedtarget = other.Estimatedtarget;
      }
      // The returned set replaces _unknownFields and holds the unknown fields of both messages.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads one field per pass until ReadTag returns 0 at the end of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than the six known ones, or known numbers with another wire type, go into
            // the unknown set.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The enum fields write their backing fields directly while the uint fields go through
            // setters; both only store the value, so the effect is the same.
            code_ = (global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateResponseCode) input.ReadEnum();
            break;
          }
          case 16: {
            // A repeated tag overwrites the earlier value, so the last occurrence in the stream
            // wins.
            Errorline = input.ReadUInt32();
            break;
          }
          case 24: {
            Lowestadr = input.ReadUInt32();
            break;
          }
          case 32: {
            Highestadr = input.ReadUInt32();
            break;
          }
          case 40: {
            Totalbytes = input.ReadUInt32();
            break;
          }
          case 48: {
            // Stores the raw integer cast to Target, whether or not it matches a named member.
            estimatedtarget_ = (global::Alrinia.Client.Modules.Communication.Imatic.Protocol.Target) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///  Request firmware update status, expects FirmwareUpdateStatusResponse
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class FirmwareUpdateStatusRequest : pb::IMessage<FirmwareUpdateStatusRequest> {
    /// <summary>
    /// A shared parser for a message with no declared fields. Parsing still yields a new instance
    /// and keeps any unknown fields found.
    /// </summary>
    private static readonly pb::MessageParser<FirmwareUpdateStatusRequest> _parser = new pb::MessageParser<FirmwareUpdateStatusRequest>(() => new FirmwareUpdateStatusRequest());
    /// <summary>
    /// This is the only state the message has, since no fields are declared.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<FirmwareUpdateStatusRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 ties this class to the third message type in the FirmwareUpdateReflection
      // descriptor.
      get { return global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FirmwareUpdateStatusRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FirmwareUpdateStatusRequest(FirmwareUpdateStatusRequest other) : this() {
      // With no declared fields, copying amounts to carrying the unknown fields over through
      // UnknownFieldSet.Clone.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FirmwareUpdateStatusRequest Clone() {
      return new FirmwareUpdateStatusRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast maps any other type to null, which the typed overload turns into false.
      return Equals(other as FirmwareUpdateStatusRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(FirmwareUpdateStatusRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // With no declared fields, equality comes down to the unknown-field sets; two fresh
      // instances compare equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // A fresh instance hashes to 1, matching Equals, which treats all fresh instances as equal.
      int hash = 1;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // A fresh instance writes nothing at all, so its payload is zero bytes long; it is told
      // apart from other messages only by its type.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Returns 0 for a fresh instance, matching the empty output of WriteTo.
      int size = 0;
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(FirmwareUpdateStatusRequest other) {
      // Null is ignored; otherwise only unknown fields are combined, since there is nothing else
      // to merge.
      if (other == null) {
        return;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Every tag goes to the default branch, because this message declares no fields. Empty input
      // leaves a default instance.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
        }
      }
    }

  }

  /// <summary>
  ///  Response with firmware update status, current progress and error code if the update has failed.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class FirmwareUpdateStatusResponse : pb::IMessage<FirmwareUpdateStatusResponse> {
    /// <summary>
    /// A shared parser that fills a new status response for each parse.
    /// </summary>
    private static readonly pb::MessageParser<FirmwareUpdateStatusResponse> _parser = new pb::MessageParser<FirmwareUpdateStatusResponse>(() => new FirmwareUpdateStatusResponse());
    /// <summary>
    /// Keeps fields with tags this class doesn't define, so they are written back out by WriteTo.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<FirmwareUpdateStatusResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 ties this class to the fourth message type in the FirmwareUpdateReflection
      // descriptor.
      get { return global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FirmwareUpdateStatusResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FirmwareUpdateStatusResponse(FirmwareUpdateStatusResponse other) : this() {
      // Code, progress and error are value types and are copied directly; the unknown fields go
      // through UnknownFieldSet.Clone.
      code_ = other.code_;
      progress_ = other.progress_;
      error_ = other.error_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FirmwareUpdateStatusResponse Clone() {
      return new FirmwareUpdateStatusResponse(this);
    }

    /// <summary>Field number for the "code" field.</summary>
    public const int CodeFieldNumber = 1;
    /// <summary>
    /// Status code, field 1, tag 8. Zero is the default and is never written.
    /// </summary>
    private global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateStatusResponseCode code_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateStatusResponseCode Code {
      get { return code_; }
      set {
        code_ = value;
      }
    }

    /// <summary>Field number for the "progress" field.</summary>
    public const int ProgressFieldNumber = 2;
    /// <summary>
    /// Field 2, tag 16, stored as a uint with no upper bound enforced by this class. A progress of
    /// 0 is left out on the wire.
    /// </summary>
    private uint progress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Progress {
      get { return progress_; }
      set {
        progress_ = value;
      }
    }

    /// <summary>Field number for the "error" field.</summary>
    public const int ErrorFieldNumber = 3;
    /// <summary>
    /// Field 3, tag 24. Zero is the default and is omitted like the other fields, so a receiver
    /// sees 0 when no error code was sent.
    /// </summary>
    private global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateStatusErrorCode error_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateStatusErrorCode Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // Any other type becomes null through the as-cast and compares unequal.
      return Equals(other as FirmwareUpdateStatusResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(FirmwareUpdateStatusResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares code, progress and error in field order, then the unknown fields.
      if (Code != other.Code) return false;
      if (Progress != other.Progress) return false;
      if (Error != other.Error) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-zero field, so an all-default response hashes to 1 when
      // it has no unknown fields.
      int hash = 1;
      if (Code != 0) hash ^= Code.GetHashCode();
      if (Progress != 0) hash ^= Progress.GetHashCode();
      if (Error != 0) hash ^= Error.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes tags 8, 16 and 24 in field-number order, and only for non-zero values.
      if (Code != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Code);
      }
      if (Progress != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Progress);
      }
      if (Error != 0) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Error);
      }
      // Unknown fields are written last, after the declared ones.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must match WriteTo. For example, Code 2, Progress 50 and Error 0 give (1+1) + (1+1) = 4
      // bytes, with the error left out.
      int size = 0;
      if (Code != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Code);
      }
      if (Progress != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Progress);
      }
      if (Error != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Error);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(FirmwareUpdateStatusResponse other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      if (other.Code != 0) {
        Code = other.Code;
      }
      // Only a non-zero progress overwrites. Merging a response with Progress 0 into one with
      // Progress 40 leaves 40.
      if (other.Progress != 0) {
        Progress = other.Progress;
      }
      if (other.Error != 0) {
        Error = other.Error;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads one field per pass until ReadTag returns 0 at the end of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags, including known numbers with a non-varint wire type, are kept
            // rather than discarded.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Stores the integer cast to the status code enum without checking it against named
            // members.
            code_ = (global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateStatusResponseCode) input.ReadEnum();
            break;
          }
          case 16: {
            // A repeated tag overwrites the earlier value, so the last progress value in the
            // stream wins.
            Progress = input.ReadUInt32();
            break;
          }
          case 24: {
            // Stores the raw error code integer cast to its enum, named or not.
            error_ = (global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateStatusErrorCode) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
