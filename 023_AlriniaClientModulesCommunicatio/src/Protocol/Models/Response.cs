/*
 * Defines three Protocol Buffers message classes: Response, which holds a numeric id and at most
 * one of nine sub-messages in a "payload" oneof; InfoRequest, which declares no fields; and
 * InfoResponse, which holds a flag, a frame size and a version string. Each class turns itself
 * into bytes with WriteTo, and CalculateSize must predict exactly how many bytes WriteTo emits.
 * Each class is rebuilt from bytes by MergeFrom(CodedInputStream), which its static Parser calls
 * on a fresh empty instance. Response keeps two private fields, payload_ and payloadCase_, that
 * must always agree, and every setter and reader updates them together. Fields whose tags are not
 * recognised are kept in _unknownFields and written back out, so a round trip keeps data this code
 * does not model.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models {

  /// <summary>
  ///*
  ///Message Response arrived from ABM
  /// </summary>
  public sealed partial class Response : pb::IMessage<Response> {
    /// <summary>
    /// One parser instance is shared by all callers. Its factory lambda gives each parse a new
    /// empty Response, so parsed messages never share state with each other.
    /// </summary>
    private static readonly pb::MessageParser<Response> _parser = new pb::MessageParser<Response>(() => new Response());
    /// <summary>
    /// Stays null until MergeFrom meets a tag it does not match, or until a copy or merge brings
    /// unknown data in. Every member that reads it checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this message by its position, 8, in the SevenReflection descriptor's message list.
      // That index has to match the order of the messages in that descriptor, or reflection and
      // JSON output will describe the wrong type.
      get { return global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.SevenReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The interface descriptor returns the static one, so code that works through IMessage, such
      // as the JsonFormatter call in ToString, sees the same metadata.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response(Response other) : this() {
      id_ = other.id_;
      switch (other.PayloadCase) {
        case PayloadOneofCase.ReadParameter:
          ReadParameter = other.ReadParameter.Clone();
          break;
        case PayloadOneofCase.WriteParameter:
          WriteParameter = other.WriteParameter.Clone();
          break;
        case PayloadOneofCase.RemoteControl:
          RemoteControl = other.RemoteControl.Clone();
          break;
        case PayloadOneofCase.Batch:
          Batch = other.Batch.Clone();
          break;
        case PayloadOneofCase.Info:
          Info = other.Info.Clone();
          break;
        case PayloadOneofCase.Auth:
          Auth = other.Auth.Clone();
          break;
        case PayloadOneofCase.KeepAlive:
          KeepAlive = other.KeepAlive.Clone();
          break;
        case PayloadOneofCase.Crypt:
          Crypt = other.Crypt.Clone();
          break;
        case PayloadOneofCase.Ftp:
          Ftp = other.Ftp.Clone();
          break;
      }
      // Unknown fields are cloned as well, so copying a parsed message keeps data that is not
      // modelled here.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response Clone() {
      return new Response(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Zero counts as "not set". WriteTo and CalculateSize leave it out, GetHashCode skips it, and
    /// MergeFrom never copies it over an existing id.
    /// </summary>
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "readParameter" field.</summary>
    public const int ReadParameterFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterResponse ReadParameter {
      // Returns null unless ReadParameter is the active oneof member. Reading an inactive member
      // therefore gives null and never a failed cast, even though payload_ may hold another type.
      get { return payloadCase_ == PayloadOneofCase.ReadParameter ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterResponse) payload_ : null; }
      set {
        // Assigning any payload member replaces whatever member was active. Assigning null clears
        // the whole oneof. For example, if Batch is set and ReadParameter = null runs, PayloadCase
        // becomes None and Batch then reads as null.
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.ReadParameter;
      }
    }

    /// <summary>Field number for the "writeParameter" field.</summary>
    public const int WriteParameterFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterResponse WriteParameter {
      // The getter and setter here, and on the seven members that follow, follow the same pattern
      // as ReadParameter. Only the cast type and the case value differ.
      get { return payloadCase_ == PayloadOneofCase.WriteParameter ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterResponse) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.WriteParameter;
      }
    }

    /// <summary>Field number for the "remoteControl" field.</summary>
    public const int RemoteControlFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponse RemoteControl {
      get { return payloadCase_ == PayloadOneofCase.RemoteControl ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponse) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.RemoteControl;
      }
    }

    /// <summary>Field number for the "batch" field.</summary>
    public const int BatchFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchResponse Batch {
      get { return payloadCase_ == PayloadOneofCase.Batch ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchResponse) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Batch;
      }
    }

    /// <summary>Field number for the "info" field.</summary>
    public const int InfoFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoResponse Info {
      get { return payloadCase_ == PayloadOneofCase.Info ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoResponse) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Info;
      }
    }

    /// <summary>Field number for the "auth" field.</summary>
    public const int AuthFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthResponse Auth {
      get { return payloadCase_ == PayloadOneofCase.Auth ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthResponse) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Auth;
      }
    }

    /// <summary>Field number for the "keepAlive" field.</summary>
    public const int KeepAliveFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveResponse KeepAlive {
      get { return payloadCase_ == PayloadOneofCase.KeepAlive ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveResponse) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.KeepAlive;
      }
    }

    /// <summary>Field number for the "crypt" field.</summary>
    public const int CryptFieldNumber = 9;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models.CryptResponse Crypt {
      // This member's type comes from the Security.Models namespace, not from Protocol.Models like
      // the other payload members.
      get { return payloadCase_ == PayloadOneofCase.Crypt ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models.CryptResponse) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Crypt;
      }
    }

    /// <summary>Field number for the "ftp" field.</summary>
    public const int FtpFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.FTP_Message Ftp {
      get { return payloadCase_ == PayloadOneofCase.Ftp ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.FTP_Message) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Ftp;
      }
    }

    /// <summary>
    /// Holds the single active payload member as a plain object. Its runtime type is the one that
    /// payloadCase_ names, and it is null whenever the case is None.
    /// </summary>
    private object payload_;
    /// <summary>Enum of possible cases for the "payload" oneof.</summary>
    public enum PayloadOneofCase {
      /// <summary>
      /// Each value equals the field number of its member, which is why the numbers start at 2:
      /// field 1 is id, which sits outside the oneof. None, 0, means no member is set.
      /// </summary>
      None = 0,
      ReadParameter = 2,
      WriteParameter = 3,
      RemoteControl = 4,
      Batch = 5,
      Info = 6,
      Auth = 7,
      KeepAlive = 8,
      Crypt = 9,
      Ftp = 10,
    }
    /// <summary>
    /// Starts as None, so a new message reports no payload until a member property is set or
    /// MergeFrom reads one.
    /// </summary>
    private PayloadOneofCase payloadCase_ = PayloadOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PayloadOneofCase PayloadCase {
      get { return payloadCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearPayload() {
      // Clears both halves of the oneof state together, so the case and the stored object cannot
      // disagree.
      payloadCase_ = PayloadOneofCase.None;
      payload_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast gives null for any other type, and the typed overload returns false for null.
      return Equals(other as Response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one by one. Because the getters of inactive members return null,
      // object.Equals(null, null) passes for them, and only the active members are actually
      // compared by value.
      if (Id != other.Id) return false;
      if (!object.Equals(ReadParameter, other.ReadParameter)) return false;
      if (!object.Equals(WriteParameter, other.WriteParameter)) return false;
      if (!object.Equals(RemoteControl, other.RemoteControl)) return false;
      if (!object.Equals(Batch, other.Batch)) return false;
      if (!object.Equals(Info, other.Info)) return false;
      if (!object.Equals(Auth, other.Auth)) return false;
      if (!object.Equals(KeepAlive, other.KeepAlive)) return false;
      if (!object.Equals(Crypt, other.Crypt)) return false;
      if (!object.Equals(Ftp, other.Ftp)) return false;
      // The oneof case is compared after the members. Unknown fields are then compared as well, so
      // two messages with the same modelled content but different unknown data are not equal.
      if (PayloadCase != other.PayloadCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in the hash of each field that is set, then the numeric
      // case. For example, a message with Id 0, no payload and no unknown fields hashes to 1 ^ 0 =
      // 1.
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      // Only the active member is hashed. Calling GetHashCode on an inactive getter would
      // dereference null.
      if (payloadCase_ == PayloadOneofCase.ReadParameter) hash ^= ReadParameter.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.WriteParameter) hash ^= WriteParameter.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.RemoteControl) hash ^= RemoteControl.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Batch) hash ^= Batch.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Info) hash ^= Info.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Auth) hash ^= Auth.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.KeepAlive) hash ^= KeepAlive.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Crypt) hash ^= Crypt.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Ftp) hash ^= Ftp.GetHashCode();
      hash ^= (int) payloadCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for debugging through the library's diagnostic formatter, which uses
      // the Descriptor above.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The tag byte is (field number << 3) | wire type. For id, (1 << 3) | 0 = 8 marks a varint.
      // The field is left out entirely when it is zero.
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (payloadCase_ == PayloadOneofCase.ReadParameter) {
        // Sub-messages use wire type 2, which is length-delimited: (2 << 3) | 2 = 18. Each later
        // payload tag is 8 higher, ending at (10 << 3) | 2 = 82 for Ftp. At most one of these
        // blocks runs, because the checks all test the same case field.
        output.WriteRawTag(18);
        output.WriteMessage(ReadParameter);
      }
      if (payloadCase_ == PayloadOneofCase.WriteParameter) {
        output.WriteRawTag(26);
        output.WriteMessage(WriteParameter);
      }
      if (payloadCase_ == PayloadOneofCase.RemoteControl) {
        output.WriteRawTag(34);
        output.WriteMessage(RemoteControl);
      }
      if (payloadCase_ == PayloadOneofCase.Batch) {
        output.WriteRawTag(42);
        output.WriteMessage(Batch);
      }
      if (payloadCase_ == PayloadOneofCase.Info) {
        output.WriteRawTag(50);
        output.WriteMessage(Info);
      }
      if (payloadCase_ == PayloadOneofCase.Auth) {
        output.WriteRawTag(58);
        output.WriteMessage(Auth);
      }
      if (payloadCase_ == PayloadOneofCase.KeepAlive) {
        output.WriteRawTag(66);
        output.WriteMessage(KeepAlive);
      }
      if (payloadCase_ == PayloadOneofCase.Crypt) {
        output.WriteRawTag(74);
        output.WriteMessage(Crypt);
      }
      if (payloadCase_ == PayloadOneofCase.Ftp) {
        output.WriteRawTag(82);
        output.WriteMessage(Ftp);
      }
      // Unknown fields are written last, as they were read, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // All field numbers here are 15 or lower, so each tag takes one byte, which is the leading 1
      // in every term. For example, Id 300 needs a two-byte varint, so it adds 1 + 2 = 3 bytes.
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (payloadCase_ == PayloadOneofCase.ReadParameter) {
        // ComputeMessageSize counts the length prefix as well as the sub-message's own size. It
        // must cover exactly what WriteMessage emits, or the length WriteTo writes for this
        // message will not match.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReadParameter);
      }
      if (payloadCase_ == PayloadOneofCase.WriteParameter) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WriteParameter);
      }
      if (payloadCase_ == PayloadOneofCase.RemoteControl) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RemoteControl);
      }
      if (payloadCase_ == PayloadOneofCase.Batch) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Batch);
      }
      if (payloadCase_ == PayloadOneofCase.Info) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Info);
      }
      if (payloadCase_ == PayloadOneofCase.Auth) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Auth);
      }
      if (payloadCase_ == PayloadOneofCase.KeepAlive) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(KeepAlive);
      }
      if (payloadCase_ == PayloadOneofCase.Crypt) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Crypt);
      }
      if (payloadCase_ == PayloadOneofCase.Ftp) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ftp);
      }
      // The unknown fields' own size includes their tags, so no extra byte is added for them.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Response other) {
      // Merging from null does nothing.
      if (other == null) {
        return;
      }
      // Scalar merge follows the "only non-default values win" rule, so merging a message whose Id
      // is 0 keeps the current id.
      if (other.Id != 0) {
        Id = other.Id;
      }
      // If both messages have the same member active, the other's fields are merged into the
      // existing sub-message. If they differ, the getter below returns null, so a new empty
      // instance is assigned, which discards the old payload and switches the case, and is then
      // filled from the other's. For example, a Batch target merged with an Info source ends up
      // holding only Info.
      switch (other.PayloadCase) {
        case PayloadOneofCase.ReadParameter:
          if (ReadParameter == null) {
            ReadParameter = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterResponse();
          }
          ReadParameter.MergeFrom(other.ReadParameter);
          break;
        case PayloadOneofCase.WriteParameter:
          if (WriteParameter == null) {
            WriteParameter = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterResponse();
          }
          WriteParameter.MergeFrom(other.WriteParameter);
          break;
        case PayloadOneofCase.RemoteControl:
          if (RemoteControl == null) {
            RemoteControl = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponse();
          }
          RemoteControl.MergeFrom(other.RemoteControl);
          break;
        case PayloadOneofCase.Batch:
          if (Batch == null) {
            Batch = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchResponse();
          }
          Batch.MergeFrom(other.Batch);
          break;
        case PayloadOneofCase.Info:
          if (Info == null) {
            Info = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoResponse();
          }
          Info.MergeFrom(other.Info);
          break;
        case PayloadOneofCase.Auth:
          if (Auth == null) {
            Auth = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthResponse();
          }
          Auth.MergeFrom(other.Auth);
          break;
        case PayloadOneofCase.KeepAlive:
          if (KeepAlive == null) {
            KeepAlive = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveResponse();
          }
          KeepAlive.MergeFrom(other.KeepAlive);
          break;
        case PayloadOneofCase.Crypt:
          if (Crypt == null) {
            Crypt = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models.CryptResponse();
          }
          Crypt.MergeFrom(other.Crypt);
          break;
        case PayloadOneofCase.Ftp:
          if (Ftp == null) {
            Ftp = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.FTP_Message();
          }
          Ftp.MergeFrom(other.Ftp);
          break;
      }

      // Unknown fields from the other message are added to this message's set. They do not replace
      // it.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 when the input, or the current length-limited sub-message, runs out,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // The switch compares whole tags, not just field numbers. A known field that arrives
            // with an unexpected wire type, such as id sent as tag 10, also ends up here as an
            // unknown field instead of being parsed.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // If tag 8 appears more than once, the last value read wins.
            Id = input.ReadUInt32();
            break;
          }
          case 18: {
            // A new instance is built first. If the same member is already active, its current
            // content is merged in before reading, so repeated occurrences of field 2 combine
            // rather than replace each other.
            global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterResponse();
            if (payloadCase_ == PayloadOneofCase.ReadParameter) {
              subBuilder.MergeFrom(ReadParameter);
            }
            // ReadMessage reads the length prefix and parses only that many bytes into the new
            // instance.
            input.ReadMessage(subBuilder);
            // Assigning through the property sets the case. Any other member read earlier is
            // dropped, so when different payload tags appear, the last one read wins.
            ReadParameter = subBuilder;
            break;
          }
          case 26: {
            global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterResponse();
            if (payloadCase_ == PayloadOneofCase.WriteParameter) {
              subBuilder.MergeFrom(WriteParameter);
            }
            input.ReadMessage(subBuilder);
            WriteParameter = subBuilder;
            break;
          }
          case 34: {
            global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponse();
            if (payloadCase_ == PayloadOneofCase.RemoteControl) {
              subBuilder.MergeFrom(RemoteControl);
            }
            input.ReadMessage(subBuilder);
            RemoteControl = subBuilder;
            break;
          }
          case 42: {
            global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchResponse();
            if (payloadCase_ == PayloadOneofCase.Batch) {
              subBuilder.MergeFrom(Batch);
            }
            input.ReadMessage(subBuilder);
            Batch = subBuilder;
            break;
          }
          case 50: {
            global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoResponse();
            if (payloadCase_ == PayloadOneofCase.Info) {
              subBuilder.MergeFrom(Info);
            }
            input.ReadMessage(subBuilder);
            Info = subBuilder;
            break;
          }
          case 58: {
            global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthResponse();
            if (payloadCase_ == PayloadOneofCase.Auth) {
              subBuilder.MergeFrom(Auth);
            }
            input.ReadMessage(subBuilder);
            Auth = subBuilder;
            break;
          }
          case 66: {
            global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveResponse();
            if (payloadCase_ == PayloadOneofCase.KeepAlive) {
              subBuilder.MergeFrom(KeepAlive);
            }
            input.ReadMessage(subBuilder);
            KeepAlive = subBuilder;
            break;
          }
          case 74: {
            // The Crypt member follows the same build, pre-merge, read and assign steps as the
            // cases above, using its Security namespace type.
            global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models.CryptResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models.CryptResponse();
            if (payloadCase_ == PayloadOneofCase.Crypt) {
              subBuilder.MergeFrom(Crypt);
            }
            input.ReadMessage(subBuilder);
            Crypt = subBuilder;
            break;
          }
          case 82: {
            global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.FTP_Message subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.FTP_Message();
            if (payloadCase_ == PayloadOneofCase.Ftp) {
              subBuilder.MergeFrom(Ftp);
            }
            input.ReadMessage(subBuilder);
            Ftp = subBuilder;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///*
  ///Request to get information about the ABM
  /// </summary>
  public sealed partial class InfoRequest : pb::IMessage<InfoRequest> {
    /// <summary>
    /// This parser's factory produces an empty InfoRequest. The message declares no fields, so
    /// parsing only collects unknown fields.
    /// </summary>
    private static readonly pb::MessageParser<InfoRequest> _parser = new pb::MessageParser<InfoRequest>(() => new InfoRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InfoRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 9 in the same descriptor's message list. It must stay in line with that
      // descriptor's order.
      get { return global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.SevenReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InfoRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InfoRequest(InfoRequest other) : this() {
      // There are no declared fields to copy, so cloning only duplicates the unknown-field set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InfoRequest Clone() {
      return new InfoRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as InfoRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InfoRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality depends only on unknown fields, so any two InfoRequest instances that carry no
      // unknown data are equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // An instance with no unknown fields always hashes to 1.
      int hash = 1;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // With no unknown fields nothing is written, so an empty InfoRequest serialises to zero
      // bytes.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Matches WriteTo: the size is 0 unless unknown fields were kept.
      int size = 0;
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InfoRequest other) {
      if (other == null) {
        return;
      }
      // Only the unknown-field sets can be combined, because there is nothing else to merge.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Every tag, whatever its number, goes to the unknown-field set, because there is no switch
      // of known fields.
      while ((tag = input.ReadTag()) != 0) {
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
      }
    }

  }

  /// <summary>
  ///*
  ///Information about the ABM
  /// </summary>
  public sealed partial class InfoResponse : pb::IMessage<InfoResponse> {
    private static readonly pb::MessageParser<InfoResponse> _parser = new pb::MessageParser<InfoResponse>(() => new InfoResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InfoResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 10 in the SevenReflection descriptor's message list.
      get { return global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.SevenReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InfoResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InfoResponse(InfoResponse other) : this() {
      // All three fields are copied by value. The string is immutable, so sharing the reference is
      // harmless.
      batchSupported_ = other.batchSupported_;
      maxFrameSize_ = other.maxFrameSize_;
      firmwareVersion_ = other.firmwareVersion_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InfoResponse Clone() {
      return new InfoResponse(this);
    }

    /// <summary>Field number for the "batchSupported" field.</summary>
    public const int BatchSupportedFieldNumber = 1;
    /// <summary>
    /// false is the default value. It is not written, not hashed, and never copied over a true
    /// value by MergeFrom.
    /// </summary>
    private bool batchSupported_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool BatchSupported {
      get { return batchSupported_; }
      set {
        batchSupported_ = value;
      }
    }

    /// <summary>Field number for the "maxFrameSize" field.</summary>
    public const int MaxFrameSizeFieldNumber = 2;
    /// <summary>
    /// Read and written as a protobuf int32 varint. Zero means not set and is left out of the
    /// output.
    /// </summary>
    private int maxFrameSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxFrameSize {
      get { return maxFrameSize_; }
      set {
        maxFrameSize_ = value;
      }
    }

    /// <summary>Field number for the "firmwareVersion" field.</summary>
    public const int FirmwareVersionFieldNumber = 3;
    /// <summary>
    /// Starts as the empty string, not null. The setter rejects null through CheckNotNull, so
    /// Length can be read elsewhere without a null check.
    /// </summary>
    private string firmwareVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FirmwareVersion {
      get { return firmwareVersion_; }
      set {
        firmwareVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as InfoResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InfoResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BatchSupported != other.BatchSupported) return false;
      if (MaxFrameSize != other.MaxFrameSize) return false;
      // Uses the string != operator, which compares contents with ordinal rules.
      if (FirmwareVersion != other.FirmwareVersion) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only values that differ from their defaults are XORed into the starting value of 1, so a
      // default instance with no unknown fields hashes to 1.
      if (BatchSupported != false) hash ^= BatchSupported.GetHashCode();
      if (MaxFrameSize != 0) hash ^= MaxFrameSize.GetHashCode();
      if (FirmwareVersion.Length != 0) hash ^= FirmwareVersion.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (BatchSupported != false) {
        // Tags are 8 for field 1 as a varint, 16 for field 2 as a varint, and 26 for field 3 as
        // length-delimited (3 << 3 | 2).
        output.WriteRawTag(8);
        output.WriteBool(BatchSupported);
      }
      if (MaxFrameSize != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(MaxFrameSize);
      }
      if (FirmwareVersion.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(FirmwareVersion);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (BatchSupported != false) {
        // A bool takes one tag byte plus one varint byte, so a true value always adds exactly 2.
        size += 1 + 1;
      }
      if (MaxFrameSize != 0) {
        // ComputeInt32Size follows the protobuf int32 rule, so a negative MaxFrameSize is encoded
        // as a ten-byte varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxFrameSize);
      }
      if (FirmwareVersion.Length != 0) {
        // The string size covers its length prefix plus its UTF-8 bytes. For example, "1.0" adds 1
        // + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FirmwareVersion);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InfoResponse other) {
      if (other == null) {
        return;
      }
      // Only non-default values are merged. A merge can set BatchSupported to true, or overwrite
      // the size and version, but it can never reset them to false, 0 or empty.
      if (other.BatchSupported != false) {
        BatchSupported = other.BatchSupported;
      }
      if (other.MaxFrameSize != 0) {
        MaxFrameSize = other.MaxFrameSize;
      }
      if (other.FirmwareVersion.Length != 0) {
        FirmwareVersion = other.FirmwareVersion;
      }
      // Unknown fields are combined last, after the known fields.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Each known tag overwrites the field, so if it is repeated in the input the last
            // occurrence is kept.
            BatchSupported = input.ReadBool();
            break;
          }
          case 16: {
            MaxFrameSize = input.ReadInt32();
            break;
          }
          case 26: {
            // ReadString decodes UTF-8 bytes and never returns null, so the property's null check
            // does not throw here.
            FirmwareVersion = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion
