/*
 * Represents the request envelope: a uint Id plus at most one payload chosen from nine message
 * kinds, stored in one object field alongside a case marker. Each payload property reads through
 * payloadCase_, so the case decides which getter returns the object and which return null, and
 * setting one property replaces whatever payload was there. WriteTo and CalculateSize emit Id and
 * then the active payload as a nested length-delimited message, while MergeFrom(CodedInputStream)
 * reads tags until the input ends and rebuilds Id and payload. Cloning, merging, equality, hashing
 * and serialization all dispatch on the same case, so adding a payload kind means touching every
 * one of them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models
{
    #region Designer generated code

    /// <summary>
    ///   Request message.
    /// </summary>
    public sealed class Request : pb::IMessage<Request>
    {
        /// <summary>
        /// Shared parser. Its factory gives each parse a new instance with Id 0 and no payload.
        /// </summary>
        private static readonly pb::MessageParser<Request> _parser = new pb::MessageParser<Request>(() => new Request());
        /// <summary>
        /// Null until an unrecognized field is parsed or merged; it is kept so WriteTo can
        /// reproduce it.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Request> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Entry 7 of SevenReflection's message types, following the two remote control
            // messages. The index must match that list's order.
            get { return global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.SevenReflection.Descriptor.MessageTypes[7]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Request() {
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Request(Request other) : this() {
            // Id is a value type and copies directly. The payload needs the switch below because
            // payload_ is typed as object and each kind has its own Clone; only the active case is
            // cloned, and with case None nothing is set, so the copy has no payload.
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

            // Unknown fields are cloned as well, which completes the copy.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Request Clone() {
            // Same as the copy constructor: the new request gets a cloned active payload and
            // cloned unknown fields.
            return new Request(this);
        }

        /// <summary>Field number for the "id" field.</summary>
        public const int IdFieldNumber = 1;
        /// <summary>
        /// Field 1. Zero doubles as unset, so a request with Id 0 writes no Id, and a merge from it
        /// keeps the target's Id.
        /// </summary>
        private uint id_;
        /// <summary>
        ///   Request id.
        /// </summary>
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
        public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterRequest ReadParameter {
            // Returns null whenever another payload kind, or none, is active.
            get { return payloadCase_ == PayloadOneofCase.ReadParameter ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterRequest) payload_ : null; }
            set {
                // Assigning a value makes it the active payload and drops any other kind.
                // Assigning null clears the payload to None whatever kind was active, not just
                // ReadParameter.
                payload_ = value;
                payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.ReadParameter;
            }
        }

        /// <summary>Field number for the "writeParameter" field.</summary>
        public const int WriteParameterFieldNumber = 3;
        /// <summary>
        /// Follows the same pattern as ReadParameter: reading yields null unless WriteParameter is
        /// active, and writing replaces or clears the whole payload.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterRequest WriteParameter {
            get { return payloadCase_ == PayloadOneofCase.WriteParameter ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterRequest) payload_ : null; }
            set {
                payload_ = value;
                payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.WriteParameter;
            }
        }

        /// <summary>Field number for the "remoteControl" field.</summary>
        public const int RemoteControlFieldNumber = 4;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlRequest RemoteControl {
            get { return payloadCase_ == PayloadOneofCase.RemoteControl ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlRequest) payload_ : null; }
            set {
                payload_ = value;
                payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.RemoteControl;
            }
        }

        /// <summary>Field number for the "batch" field.</summary>
        public const int BatchFieldNumber = 5;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchRequest Batch {
            get { return payloadCase_ == PayloadOneofCase.Batch ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchRequest) payload_ : null; }
            set {
                payload_ = value;
                payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Batch;
            }
        }

        /// <summary>Field number for the "info" field.</summary>
        public const int InfoFieldNumber = 6;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoRequest Info {
            get { return payloadCase_ == PayloadOneofCase.Info ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoRequest) payload_ : null; }
            set {
                payload_ = value;
                payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Info;
            }
        }

        /// <summary>Field number for the "auth" field.</summary>
        public const int AuthFieldNumber = 7;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthRequest Auth {
            get { return payloadCase_ == PayloadOneofCase.Auth ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthRequest) payload_ : null; }
            set {
                payload_ = value;
                payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Auth;
            }
        }

        /// <summary>Field number for the "keepAlive" field.</summary>
        public const int KeepAliveFieldNumber = 8;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveRequest KeepAlive {
            get { return payloadCase_ == PayloadOneofCase.KeepAlive ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveRequest) payload_ : null; }
            set {
                payload_ = value;
                payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.KeepAlive;
            }
        }

        /// <summary>Field number for the "crypt" field.</summary>
        public const int CryptFieldNumber = 9;
        /// <summary>
        /// The only payload type from the Security.Models namespace; it is stored and dispatched
        /// exactly like the others.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models.CryptRequest Crypt {
            get { return payloadCase_ == PayloadOneofCase.Crypt ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models.CryptRequest) payload_ : null; }
            set {
                payload_ = value;
                payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Crypt;
            }
        }

        /// <summary>Field number for the "ftp" field.</summary>
        public const int FtpFieldNumber = 10;
        /// <summary>
        /// Field 10, the last payload kind; its tag 82 is (10 &lt;&lt; 3) | 2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.FTP_Message Ftp {
            get { return payloadCase_ == PayloadOneofCase.Ftp ? (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.FTP_Message) payload_ : null; }
            set {
                payload_ = value;
                payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.Ftp;
            }
        }

        /// <summary>
        /// Holds the single active payload as object; payloadCase_ records which typed getter may
        /// cast it.
        /// </summary>
        private object payload_;
        /// <summary>Enum of possible cases for the "payload" oneof.</summary>
        public enum PayloadOneofCase {
            /// <summary>
            /// None means no payload. Every other member's number equals the field number of its
            /// payload, for example ReadParameter = 2 matching ReadParameterFieldNumber.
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
        /// Starts at None, so a new request has no payload and every payload getter returns null.
        /// </summary>
        private PayloadOneofCase payloadCase_ = PayloadOneofCase.None;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PayloadOneofCase PayloadCase {
            get { return payloadCase_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearPayload() {
            // Resets the case and drops the object together, keeping payload_ and payloadCase_
            // consistent.
            payloadCase_ = PayloadOneofCase.None;
            payload_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as Request);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Request other) {
            // Null never equals a request, and the same reference is equal without further checks.
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Compares Id, then each payload getter in turn. Because inactive getters return null,
            // two requests with different active kinds fail at the first getter that is non-null
            // on one side.
            if (Id != other.Id) return false;
            // object.Equals handles null on either side and otherwise calls the payload's own
            // Equals.
            if (!object.Equals(ReadParameter, other.ReadParameter)) return false;
            if (!object.Equals(WriteParameter, other.WriteParameter)) return false;
            if (!object.Equals(RemoteControl, other.RemoteControl)) return false;
            if (!object.Equals(Batch, other.Batch)) return false;
            if (!object.Equals(Info, other.Info)) return false;
            if (!object.Equals(Auth, other.Auth)) return false;
            if (!object.Equals(KeepAlive, other.KeepAlive)) return false;
            if (!object.Equals(Crypt, other.Crypt)) return false;
            if (!object.Equals(Ftp, other.Ftp)) return false;
            // The case is compared as well, after every payload check.
            if (PayloadCase != other.PayloadCase) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // Starts at 1 and XORs in Id when it is nonzero, then the active payload's hash. Only
            // one payload line runs, because only one case can be active.
            int hash = 1;
            if (Id != 0) hash ^= Id.GetHashCode();
            if (payloadCase_ == PayloadOneofCase.ReadParameter) hash ^= ReadParameter.GetHashCode();
            if (payloadCase_ == PayloadOneofCase.WriteParameter) hash ^= WriteParameter.GetHashCode();
            if (payloadCase_ == PayloadOneofCase.RemoteControl) hash ^= RemoteControl.GetHashCode();
            if (payloadCase_ == PayloadOneofCase.Batch) hash ^= Batch.GetHashCode();
            if (payloadCase_ == PayloadOneofCase.Info) hash ^= Info.GetHashCode();
            if (payloadCase_ == PayloadOneofCase.Auth) hash ^= Auth.GetHashCode();
            if (payloadCase_ == PayloadOneofCase.KeepAlive) hash ^= KeepAlive.GetHashCode();
            if (payloadCase_ == PayloadOneofCase.Crypt) hash ^= Crypt.GetHashCode();
            if (payloadCase_ == PayloadOneofCase.Ftp) hash ^= Ftp.GetHashCode();
            // Mixes in the case number itself; for None it adds 0. A request with Id 0, no payload
            // and no unknown fields therefore hashes to 1.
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
            if (Id != 0) {
                // Tag 8 is (1 << 3) | 0, which is Id as a varint.
                output.WriteRawTag(8);
                output.WriteUInt32(Id);
            }
            if (payloadCase_ == PayloadOneofCase.ReadParameter) {
                // Payload tags use wire type 2, length-delimited. Tag 18 is (2 << 3) | 2 for
                // ReadParameter, and each later field adds 8, up to 82 for Ftp.
                output.WriteRawTag(18);
                // WriteMessage writes the nested message's length before its bytes, which is why
                // CalculateSize uses ComputeMessageSize.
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
            // Unknown fields go last, so data this class does not parse survives a round trip.
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Id != 0) {
                // Each field takes one tag byte, since every field number is below 16. Id 1000 is
                // a two-byte varint, so Id adds 3 bytes.
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
            }
            if (payloadCase_ == PayloadOneofCase.ReadParameter) {
                // ComputeMessageSize covers the nested message's length prefix and body. For a
                // payload whose body is 5 bytes, that is 1 + 5, so the field adds 7.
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
            // Unknown fields contribute their own encoded size, with no tag byte added here.
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Request other) {
            if (other == null) {
                return;
            }
            // A source Id of 0 never overwrites the target's Id.
            if (other.Id != 0) {
                Id = other.Id;
            }
            // If the source's case is None, nothing happens to the target's payload. Otherwise the
            // source's kind becomes the target's active kind.
            switch (other.PayloadCase) {
                case PayloadOneofCase.ReadParameter:
                    // The getter returns null both when no payload is set and when a different
                    // kind is active. In either case a new empty instance replaces the current
                    // payload before merging; only a matching kind is merged field by field.
                    if (ReadParameter == null) {
                        ReadParameter = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterRequest();
                    }
                    // other.ReadParameter is non-null here because its case was matched.
                    ReadParameter.MergeFrom(other.ReadParameter);
                    break;
                case PayloadOneofCase.WriteParameter:
                    if (WriteParameter == null) {
                        WriteParameter = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterRequest();
                    }
                    WriteParameter.MergeFrom(other.WriteParameter);
                    break;
                case PayloadOneofCase.RemoteControl:
                    if (RemoteControl == null) {
                        RemoteControl = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlRequest();
                    }
                    RemoteControl.MergeFrom(other.RemoteControl);
                    break;
                case PayloadOneofCase.Batch:
                    if (Batch == null) {
                        Batch = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchRequest();
                    }
                    Batch.MergeFrom(other.Batch);
                    break;
                case PayloadOneofCase.Info:
                    if (Info == null) {
                        Info = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoRequest();
                    }
                    Info.MergeFrom(other.Info);
                    break;
                case PayloadOneofCase.Auth:
                    if (Auth == null) {
                        Auth = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthRequest();
                    }
                    Auth.MergeFrom(other.Auth);
                    break;
                case PayloadOneofCase.KeepAlive:
                    if (KeepAlive == null) {
                        KeepAlive = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveRequest();
                    }
                    KeepAlive.MergeFrom(other.KeepAlive);
                    break;
                case PayloadOneofCase.Crypt:
                    if (Crypt == null) {
                        Crypt = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models.CryptRequest();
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

            // Unknown fields from the source are merged in last, whatever the payload case.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input or of an enclosing nested message, which
            // ends the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unmatched tags, including a known field number with an unexpected wire
                        // type, are stored for WriteTo to emit again.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 8: {
                        // A repeated Id tag overwrites the earlier value.
                        Id = input.ReadUInt32();
                        break;
                    }
                    case 18: {
                        // A fresh sub-message is built for each occurrence of the tag.
                        global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterRequest subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterRequest();
                        // If the same kind is already active, its contents are merged into the
                        // fresh instance first, so two occurrences of field 2 combine. If another
                        // kind was active, it is discarded.
                        if (payloadCase_ == PayloadOneofCase.ReadParameter) {
                            subBuilder.MergeFrom(ReadParameter);
                        }
                        // ReadMessage reads the length prefix and parses exactly that many bytes
                        // into the sub-message.
                        input.ReadMessage(subBuilder);
                        // Assigning through the property switches the case, so the last payload
                        // field in the input decides which kind is active.
                        ReadParameter = subBuilder;
                        break;
                    }
                    case 26: {
                        global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterRequest subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterRequest();
                        if (payloadCase_ == PayloadOneofCase.WriteParameter) {
                            subBuilder.MergeFrom(WriteParameter);
                        }
                        input.ReadMessage(subBuilder);
                        WriteParameter = subBuilder;
                        break;
                    }
                    case 34: {
                        // Tag 34 is (4 << 3) | 2; ReadMessage parses the nested
                        // RemoteControlRequest through its own MergeFrom(CodedInputStream).
                        global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlRequest subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlRequest();
                        if (payloadCase_ == PayloadOneofCase.RemoteControl) {
                            subBuilder.MergeFrom(RemoteControl);
                        }
                        input.ReadMessage(subBuilder);
                        RemoteControl = subBuilder;
                        break;
                    }
                    case 42: {
                        global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchRequest subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchRequest();
                        if (payloadCase_ == PayloadOneofCase.Batch) {
                            subBuilder.MergeFrom(Batch);
                        }
                        input.ReadMessage(subBuilder);
                        Batch = subBuilder;
                        break;
                    }
                    case 50: {
                        global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoRequest subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoRequest();
                        if (payloadCase_ == PayloadOneofCase.Info) {
                            subBuilder.MergeFrom(Info);
                        }
                        input.ReadMessage(subBuilder);
                        Info = subBuilder;
                        break;
                    }
                    case 58: {
                        global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthRequest subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthRequest();
                        if (payloadCase_ == PayloadOneofCase.Auth) {
                            subBuilder.MergeFrom(Auth);
                        }
                        input.ReadMessage(subBuilder);
                        Auth = subBuilder;
                        break;
                    }
                    case 66: {
                        global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveRequest subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveRequest();
                        if (payloadCase_ == PayloadOneofCase.KeepAlive) {
                            subBuilder.MergeFrom(KeepAlive);
                        }
                        input.ReadMessage(subBuilder);
                        KeepAlive = subBuilder;
                        break;
                    }
                    case 74: {
                        // CryptRequest comes from the Security.Models namespace but goes through
                        // the same build, merge, read and assign steps.
                        global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models.CryptRequest subBuilder = new global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models.CryptRequest();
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
                        // Ftp follows the same steps. As in every case here, the previously held
                        // object is replaced by the new instance.
                        Ftp = subBuilder;
                        break;
                    }
                }
            }
        }
    }

    #endregion Designer generated code
}
