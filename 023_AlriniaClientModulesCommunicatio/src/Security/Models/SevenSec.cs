/*
 * Defines two protocol-buffer message types that carry one of several security payloads:
 * CryptRequest, with six payload choices, and CryptResponse, with five. Each class keeps its
 * payload in a pair of fields, payload_ and payloadCase_, which the typed properties, ClearPayload
 * and both MergeFrom overloads always update together, so at most one payload is set at a time.
 * Outgoing data flows through CalculateSize and WriteTo into a CodedOutputStream. Incoming bytes
 * flow through the static Parser into MergeFrom(CodedInputStream), which picks the payload from
 * each field tag. Tags it does not recognise go into _unknownFields, and WriteTo writes them back
 * out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models {

  #region Messages
  /// <summary>
  /// Message sent for the request direction; its single "payload" oneof holds one of the
  /// ClientCryptInfo, ClientHello, ClientChallenge, ConfirmInfo, ClientHelloResume or EndConReq
  /// messages, or nothing when PayloadCase is None.
  /// </summary>
  public sealed class CryptRequest : pb::IMessage<CryptRequest>
  {
    /// <summary>
    /// Shared parser whose factory hands back a fresh empty CryptRequest for each parse, which is
    /// then filled by MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<CryptRequest> _parser = new pb::MessageParser<CryptRequest>(() => new CryptRequest());
    /// <summary>
    /// Stays null until a field with an unrecognised tag is read or merged in; every method below
    /// checks for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CryptRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 selects the first message type in the SevenSecReflection file descriptor, so it
      // must match CryptRequest's position there.
      get { return global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models.SevenSecReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CryptRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CryptRequest(CryptRequest other) : this() {
      // Only the active payload is copied, through that payload's own Clone; when PayloadCase is
      // None the switch matches nothing and the copy starts with no payload.
      switch (other.PayloadCase) {
        case PayloadOneofCase.Clcryptinfo:
          Clcryptinfo = other.Clcryptinfo.Clone();
          break;
        case PayloadOneofCase.Clienthello:
          Clienthello = other.Clienthello.Clone();
          break;
        case PayloadOneofCase.Clientchallenge:
          Clientchallenge = other.Clientchallenge.Clone();
          break;
        case PayloadOneofCase.Confirminfo:
          Confirminfo = other.Confirminfo.Clone();
          break;
        case PayloadOneofCase.Clienthelloresume:
          Clienthelloresume = other.Clienthelloresume.Clone();
          break;
        case PayloadOneofCase.Endconreq:
          Endconreq = other.Endconreq.Clone();
          break;
      }

      // Unknown fields are carried over as well, so a copy writes the same bytes as the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CryptRequest Clone() {
      return new CryptRequest(this);
    }

    /// <summary>Field number for the "clcryptinfo" field.</summary>
    public const int ClcryptinfoFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientCryptInfo Clcryptinfo {
      // Returns null whenever another case is active, so callers may test any payload property for
      // null instead of reading PayloadCase first.
      get { return payloadCase_ == PayloadOneofCase.Clcryptinfo ? (ClientCryptInfo) payload_ : null; }
      set {
        // Assigning a value replaces whatever payload was set before; for example, setting
        // Clcryptinfo while Clienthello is active makes Clienthello return null afterwards.
        // Assigning null clears the oneof to None even if a different case was active.
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Clcryptinfo;
      }
    }

    /// <summary>Field number for the "clienthello" field.</summary>
    public const int ClienthelloFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientHello Clienthello {
      get { return payloadCase_ == PayloadOneofCase.Clienthello ? (ClientHello) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Clienthello;
      }
    }

    /// <summary>Field number for the "clientchallenge" field.</summary>
    public const int ClientchallengeFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientChallenge Clientchallenge {
      get { return payloadCase_ == PayloadOneofCase.Clientchallenge ? (ClientChallenge) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Clientchallenge;
      }
    }

    /// <summary>Field number for the "confirminfo" field.</summary>
    public const int ConfirminfoFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfirmInfo Confirminfo {
      get { return payloadCase_ == PayloadOneofCase.Confirminfo ? (ConfirmInfo) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Confirminfo;
      }
    }

    /// <summary>Field number for the "clienthelloresume" field.</summary>
    public const int ClienthelloresumeFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientHelloResume Clienthelloresume {
      get { return payloadCase_ == PayloadOneofCase.Clienthelloresume ? (ClientHelloResume) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Clienthelloresume;
      }
    }

    /// <summary>Field number for the "endconreq" field.</summary>
    public const int EndconreqFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EndConReq Endconreq {
      // Field 6 is the last request case; its getter and setter keep the same pairing as the five
      // before it.
      get { return payloadCase_ == PayloadOneofCase.Endconreq ? (EndConReq) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Endconreq;
      }
    }

    /// <summary>
    /// Holds the active payload as a plain object; the property getters cast it back, which is
    /// sound only because payloadCase_ is always set alongside it.
    /// </summary>
    private object payload_;
    /// <summary>Enum of possible cases for the "payload" oneof.</summary>
    public enum PayloadOneofCase {
      None = 0,
      Clcryptinfo = 1,
      Clienthello = 2,
      Clientchallenge = 3,
      Confirminfo = 4,
      Clienthelloresume = 5,
      Endconreq = 6,
    }
    /// <summary>
    /// Starts at None, so a new or empty message has no payload and all six payload properties
    /// return null.
    /// </summary>
    private PayloadOneofCase payloadCase_ = PayloadOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PayloadOneofCase PayloadCase {
      get { return payloadCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearPayload() {
      payloadCase_ = PayloadOneofCase.None;
      payload_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The "as" cast turns any non-CryptRequest argument into null, which the typed overload then
      // treats as not equal.
      return Equals(other as CryptRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CryptRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Inactive properties return null on both sides, so these comparisons only differ on the
      // active payload or when the two messages hold different cases.
      if (!object.Equals(Clcryptinfo, other.Clcryptinfo)) return false;
      if (!object.Equals(Clienthello, other.Clienthello)) return false;
      if (!object.Equals(Clientchallenge, other.Clientchallenge)) return false;
      if (!object.Equals(Confirminfo, other.Confirminfo)) return false;
      if (!object.Equals(Clienthelloresume, other.Clienthelloresume)) return false;
      if (!object.Equals(Endconreq, other.Endconreq)) return false;
      // Also compares the case, so two messages that both have a null payload still need the same
      // PayloadCase to be equal.
      if (PayloadCase != other.PayloadCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Only the active payload feeds the hash, then the case number is mixed in; for example, a
      // message holding Clienthello hashes to 1 ^ Clienthello.GetHashCode() ^ 2.
      int hash = 1;
      if (payloadCase_ == PayloadOneofCase.Clcryptinfo) hash ^= Clcryptinfo.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Clienthello) hash ^= Clienthello.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Clientchallenge) hash ^= Clientchallenge.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Confirminfo) hash ^= Confirminfo.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Clienthelloresume) hash ^= Clienthelloresume.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Endconreq) hash ^= Endconreq.GetHashCode();
      hash ^= (int) payloadCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON-style text form through the library's diagnostic formatter; it is meant
      // for logs and debugging output, not for the wire.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag byte follows the protobuf rule (field number << 3) | 2, where 2 is the
      // length-delimited wire type: field 1 gives 10 and field 4 gives 4 << 3 | 2 = 34.
      // WriteMessage then writes the length prefix and the nested message.
      if (payloadCase_ == PayloadOneofCase.Clcryptinfo) {
        output.WriteRawTag(10);
        output.WriteMessage(Clcryptinfo);
      }
      if (payloadCase_ == PayloadOneofCase.Clienthello) {
        output.WriteRawTag(18);
        output.WriteMessage(Clienthello);
      }
      if (payloadCase_ == PayloadOneofCase.Clientchallenge) {
        output.WriteRawTag(26);
        output.WriteMessage(Clientchallenge);
      }
      if (payloadCase_ == PayloadOneofCase.Confirminfo) {
        output.WriteRawTag(34);
        output.WriteMessage(Confirminfo);
      }
      if (payloadCase_ == PayloadOneofCase.Clienthelloresume) {
        output.WriteRawTag(42);
        output.WriteMessage(Clienthelloresume);
      }
      if (payloadCase_ == PayloadOneofCase.Endconreq) {
        output.WriteRawTag(50);
        output.WriteMessage(Endconreq);
      }
      // Unknown fields are written after the known payload, so fields read earlier with
      // unrecognised tags are sent on unchanged.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add up to exactly the bytes WriteTo produces, because callers use it to size buffers
      // and length prefixes.
      int size = 0;
      if (payloadCase_ == PayloadOneofCase.Clcryptinfo) {
        // The 1 counts the single tag byte, since every tag used here is below 128 and fits in one
        // varint byte; ComputeMessageSize adds the length prefix and the nested message's bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Clcryptinfo);
      }
      if (payloadCase_ == PayloadOneofCase.Clienthello) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Clienthello);
      }
      if (payloadCase_ == PayloadOneofCase.Clientchallenge) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Clientchallenge);
      }
      if (payloadCase_ == PayloadOneofCase.Confirminfo) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Confirminfo);
      }
      if (payloadCase_ == PayloadOneofCase.Clienthelloresume) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Clienthelloresume);
      }
      if (payloadCase_ == PayloadOneofCase.Endconreq) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Endconreq);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CryptRequest other) {
      // Merging from null does nothing and leaves this message as it was.
      if (other == null) {
        return;
      }
      switch (other.PayloadCase) {
        case PayloadOneofCase.Clcryptinfo:
          // If this message holds a different case, the getter returns null, so a new empty
          // instance takes over the oneof and the earlier payload is dropped before the merge.
          if (Clcryptinfo == null) {
            Clcryptinfo = new ClientCryptInfo();
          }
          Clcryptinfo.MergeFrom(other.Clcryptinfo);
          break;
        case PayloadOneofCase.Clienthello:
          if (Clienthello == null) {
            Clienthello = new ClientHello();
          }
          Clienthello.MergeFrom(other.Clienthello);
          break;
        case PayloadOneofCase.Clientchallenge:
          if (Clientchallenge == null) {
            Clientchallenge = new ClientChallenge();
          }
          Clientchallenge.MergeFrom(other.Clientchallenge);
          break;
        case PayloadOneofCase.Confirminfo:
          if (Confirminfo == null) {
            Confirminfo = new ConfirmInfo();
          }
          Confirminfo.MergeFrom(other.Confirminfo);
          break;
        case PayloadOneofCase.Clienthelloresume:
          if (Clienthelloresume == null) {
            Clienthelloresume = new ClientHelloResume();
          }
          Clienthelloresume.MergeFrom(other.Clienthelloresume);
          break;
        case PayloadOneofCase.Endconreq:
          if (Endconreq == null) {
            Endconreq = new EndConReq();
          }
          Endconreq.MergeFrom(other.Endconreq);
          break;
      }

      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; each iteration handles one
      // field.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below is read into _unknownFields rather than rejected, so data
            // with extra fields still parses.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // When the same field shows up again in the stream and is already active, the existing
          // payload is merged into the new builder first, so repeated occurrences combine instead
          // of the last one winning outright.
          case 10: {
            ClientCryptInfo subBuilder = new ClientCryptInfo();
            if (payloadCase_ == PayloadOneofCase.Clcryptinfo) {
              subBuilder.MergeFrom(Clcryptinfo);
            }
            input.ReadMessage(subBuilder);
            // Assigning through the setter also moves payloadCase_ to this case, replacing any
            // other payload that an earlier tag set.
            Clcryptinfo = subBuilder;
            break;
          }
          case 18: {
            ClientHello subBuilder = new ClientHello();
            if (payloadCase_ == PayloadOneofCase.Clienthello) {
              subBuilder.MergeFrom(Clienthello);
            }
            input.ReadMessage(subBuilder);
            Clienthello = subBuilder;
            break;
          }
          case 26: {
            ClientChallenge subBuilder = new ClientChallenge();
            if (payloadCase_ == PayloadOneofCase.Clientchallenge) {
              subBuilder.MergeFrom(Clientchallenge);
            }
            input.ReadMessage(subBuilder);
            Clientchallenge = subBuilder;
            break;
          }
          case 34: {
            ConfirmInfo subBuilder = new ConfirmInfo();
            if (payloadCase_ == PayloadOneofCase.Confirminfo) {
              subBuilder.MergeFrom(Confirminfo);
            }
            input.ReadMessage(subBuilder);
            Confirminfo = subBuilder;
            break;
          }
          case 42: {
            ClientHelloResume subBuilder = new ClientHelloResume();
            if (payloadCase_ == PayloadOneofCase.Clienthelloresume) {
              subBuilder.MergeFrom(Clienthelloresume);
            }
            input.ReadMessage(subBuilder);
            Clienthelloresume = subBuilder;
            break;
          }
          // Tag 50 is field 6 (6 << 3 | 2); it handles EndConReq in the same merge-then-assign way
          // as the cases above.
          case 50: {
            EndConReq subBuilder = new EndConReq();
            if (payloadCase_ == PayloadOneofCase.Endconreq) {
              subBuilder.MergeFrom(Endconreq);
            }
            input.ReadMessage(subBuilder);
            Endconreq = subBuilder;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Message for the response direction; its "payload" oneof holds one of ServerCryptInfo,
  /// ServerHello, SendRestoreToken, ServerHelloResume or EndConRes, or nothing when PayloadCase is
  /// None.
  /// </summary>
  public sealed class CryptResponse : pb::IMessage<CryptResponse>
  {
    /// <summary>
    /// Parser for responses; each parse begins from a new empty CryptResponse.
    /// </summary>
    private static readonly pb::MessageParser<CryptResponse> _parser = new pb::MessageParser<CryptResponse>(() => new CryptResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CryptResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 picks the second message type from the same file descriptor that CryptRequest uses
      // at index 0.
      get { return global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models.SevenSecReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CryptResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CryptResponse(CryptResponse other) : this() {
      // Clones only the payload selected by PayloadCase; the other four properties are null on the
      // source anyway.
      switch (other.PayloadCase) {
        case PayloadOneofCase.Srvcryptinfo:
          Srvcryptinfo = other.Srvcryptinfo.Clone();
          break;
        case PayloadOneofCase.Serverhello:
          Serverhello = other.Serverhello.Clone();
          break;
        case PayloadOneofCase.Restoretoken:
          Restoretoken = other.Restoretoken.Clone();
          break;
        case PayloadOneofCase.Serverhelloresume:
          Serverhelloresume = other.Serverhelloresume.Clone();
          break;
        case PayloadOneofCase.Endconres:
          Endconres = other.Endconres.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CryptResponse Clone() {
      return new CryptResponse(this);
    }

    /// <summary>Field number for the "srvcryptinfo" field.</summary>
    public const int SrvcryptinfoFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ServerCryptInfo Srvcryptinfo {
      // Like every payload getter here, it returns null unless this exact case is the one stored.
      get { return payloadCase_ == PayloadOneofCase.Srvcryptinfo ? (ServerCryptInfo) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Srvcryptinfo;
      }
    }

    /// <summary>Field number for the "serverhello" field.</summary>
    public const int ServerhelloFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ServerHello Serverhello {
      get { return payloadCase_ == PayloadOneofCase.Serverhello ? (ServerHello) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Serverhello;
      }
    }

    /// <summary>Field number for the "restoretoken" field.</summary>
    public const int RestoretokenFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SendRestoreToken Restoretoken {
      // The property is called Restoretoken but its type is SendRestoreToken; the field number 3
      // is the one WriteTo and MergeFrom use for it.
      get { return payloadCase_ == PayloadOneofCase.Restoretoken ? (SendRestoreToken) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Restoretoken;
      }
    }

    /// <summary>Field number for the "serverhelloresume" field.</summary>
    public const int ServerhelloresumeFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ServerHelloResume Serverhelloresume {
      get { return payloadCase_ == PayloadOneofCase.Serverhelloresume ? (ServerHelloResume) payload_ : null; }
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Serverhelloresume;
      }
    }

    /// <summary>Field number for the "endconres" field.</summary>
    public const int EndconresFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EndConRes Endconres {
      get { return payloadCase_ == PayloadOneofCase.Endconres ? (EndConRes) payload_ : null; }
      // Setting null here clears the oneof to None whichever case was active before.
      set {
        payload_ = value;
        payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Endconres;
      }
    }

    /// <summary>
    /// Must only ever hold an instance of the type named by payloadCase_, which the setters and
    /// MergeFrom enforce.
    /// </summary>
    private object payload_;
    /// <summary>Enum of possible cases for the "payload" oneof.</summary>
    public enum PayloadOneofCase {
      None = 0,
      Srvcryptinfo = 1,
      Serverhello = 2,
      Restoretoken = 3,
      Serverhelloresume = 4,
      Endconres = 5,
    }
    /// <summary>
    /// Case numbers match the field numbers, so (int) payloadCase_ in GetHashCode is the field
    /// number of the active payload.
    /// </summary>
    private PayloadOneofCase payloadCase_ = PayloadOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PayloadOneofCase PayloadCase {
      get { return payloadCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearPayload() {
      payloadCase_ = PayloadOneofCase.None;
      payload_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CryptResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CryptResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // As in CryptRequest, null-to-null comparisons pass for inactive cases, so only the active
      // payload and the case check below can make the result differ.
      if (!object.Equals(Srvcryptinfo, other.Srvcryptinfo)) return false;
      if (!object.Equals(Serverhello, other.Serverhello)) return false;
      if (!object.Equals(Restoretoken, other.Restoretoken)) return false;
      if (!object.Equals(Serverhelloresume, other.Serverhelloresume)) return false;
      if (!object.Equals(Endconres, other.Endconres)) return false;
      if (PayloadCase != other.PayloadCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (payloadCase_ == PayloadOneofCase.Srvcryptinfo) hash ^= Srvcryptinfo.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Serverhello) hash ^= Serverhello.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Restoretoken) hash ^= Restoretoken.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Serverhelloresume) hash ^= Serverhelloresume.GetHashCode();
      if (payloadCase_ == PayloadOneofCase.Endconres) hash ^= Endconres.GetHashCode();
      // Mixing in the case number keeps an empty message (hash 1 ^ 0 = 1) apart from one whose
      // payload hash happens to be zero.
      hash ^= (int) payloadCase_;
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
      // Response tags follow the same rule: field 1 gives 10, field 3 gives 26 and field 5 gives 5
      // << 3 | 2 = 42.
      if (payloadCase_ == PayloadOneofCase.Srvcryptinfo) {
        output.WriteRawTag(10);
        output.WriteMessage(Srvcryptinfo);
      }
      if (payloadCase_ == PayloadOneofCase.Serverhello) {
        output.WriteRawTag(18);
        output.WriteMessage(Serverhello);
      }
      if (payloadCase_ == PayloadOneofCase.Restoretoken) {
        output.WriteRawTag(26);
        output.WriteMessage(Restoretoken);
      }
      if (payloadCase_ == PayloadOneofCase.Serverhelloresume) {
        output.WriteRawTag(34);
        output.WriteMessage(Serverhelloresume);
      }
      if (payloadCase_ == PayloadOneofCase.Endconres) {
        output.WriteRawTag(42);
        output.WriteMessage(Endconres);
      }
      // Written last, after whichever single payload is active.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // An empty response with no unknown fields has size 0, which matches WriteTo writing
      // nothing.
      int size = 0;
      if (payloadCase_ == PayloadOneofCase.Srvcryptinfo) {
        // One tag byte plus the length-prefixed message, matching the WriteRawTag and WriteMessage
        // pair in WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Srvcryptinfo);
      }
      if (payloadCase_ == PayloadOneofCase.Serverhello) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Serverhello);
      }
      if (payloadCase_ == PayloadOneofCase.Restoretoken) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Restoretoken);
      }
      if (payloadCase_ == PayloadOneofCase.Serverhelloresume) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Serverhelloresume);
      }
      if (payloadCase_ == PayloadOneofCase.Endconres) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Endconres);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CryptResponse other) {
      if (other == null) {
        return;
      }
      // A source with PayloadCase None matches no case, so this message's payload is left as it is
      // and only unknown fields are merged.
      switch (other.PayloadCase) {
        case PayloadOneofCase.Srvcryptinfo:
          // Creating a new instance through the setter also switches this message's case to
          // Srvcryptinfo before the nested merge runs.
          if (Srvcryptinfo == null) {
            Srvcryptinfo = new ServerCryptInfo();
          }
          Srvcryptinfo.MergeFrom(other.Srvcryptinfo);
          break;
        case PayloadOneofCase.Serverhello:
          if (Serverhello == null) {
            Serverhello = new ServerHello();
          }
          Serverhello.MergeFrom(other.Serverhello);
          break;
        case PayloadOneofCase.Restoretoken:
          if (Restoretoken == null) {
            Restoretoken = new SendRestoreToken();
          }
          Restoretoken.MergeFrom(other.Restoretoken);
          break;
        case PayloadOneofCase.Serverhelloresume:
          if (Serverhelloresume == null) {
            Serverhelloresume = new ServerHelloResume();
          }
          Serverhelloresume.MergeFrom(other.Serverhelloresume);
          break;
        case PayloadOneofCase.Endconres:
          if (Endconres == null) {
            Endconres = new EndConRes();
          }
          Endconres.MergeFrom(other.Endconres);
          break;
      }

      // Keeps unrecognised fields from both sides so they survive a merge and later serialisation.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads fields until the stream reports end of input; the last payload tag seen decides
      // which case is active when the loop ends.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags, including fields this type does not define, are stored rather
            // than causing an error.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            ServerCryptInfo subBuilder = new ServerCryptInfo();
            if (payloadCase_ == PayloadOneofCase.Srvcryptinfo) {
              subBuilder.MergeFrom(Srvcryptinfo);
            }
            input.ReadMessage(subBuilder);
            Srvcryptinfo = subBuilder;
            break;
          }
          case 18: {
            ServerHello subBuilder = new ServerHello();
            if (payloadCase_ == PayloadOneofCase.Serverhello) {
              subBuilder.MergeFrom(Serverhello);
            }
            input.ReadMessage(subBuilder);
            Serverhello = subBuilder;
            break;
          }
          // For tag 26 the stored SendRestoreToken is merged into the builder first when it is
          // already active, then the stream's bytes are read on top of it.
          case 26: {
            SendRestoreToken subBuilder = new SendRestoreToken();
            if (payloadCase_ == PayloadOneofCase.Restoretoken) {
              subBuilder.MergeFrom(Restoretoken);
            }
            input.ReadMessage(subBuilder);
            Restoretoken = subBuilder;
            break;
          }
          case 34: {
            ServerHelloResume subBuilder = new ServerHelloResume();
            if (payloadCase_ == PayloadOneofCase.Serverhelloresume) {
              subBuilder.MergeFrom(Serverhelloresume);
            }
            input.ReadMessage(subBuilder);
            Serverhelloresume = subBuilder;
            break;
          }
          // Tag 42 is field 5 (EndConRes), the highest response field; any tag above it goes to
          // the default branch.
          case 42: {
            EndConRes subBuilder = new EndConRes();
            if (payloadCase_ == PayloadOneofCase.Endconres) {
              subBuilder.MergeFrom(Endconres);
            }
            input.ReadMessage(subBuilder);
            Endconres = subBuilder;
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
