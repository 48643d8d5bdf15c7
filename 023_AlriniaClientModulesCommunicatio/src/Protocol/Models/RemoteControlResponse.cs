/*
 * Represents the answer to a remote control request as a protocol buffers message with one enum
 * field, Code, plus any unrecognized fields, which are kept for round-tripping. Parser fills
 * instances through MergeFrom(CodedInputStream), while WriteTo and CalculateSize cover the same
 * field and must agree on the byte count. Code Ok is treated as the default: it is not written,
 * hashed or merged, so an empty encoding reads back as Ok.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models
{
    #region Designer generated code

    /// <summary>
    ///   Remote control response.
    /// </summary>
    public sealed class RemoteControlResponse : pb::IMessage<RemoteControlResponse>
    {
        /// <summary>
        /// Shared parser. Each parse starts from a new instance whose Code is Ok.
        /// </summary>
        private static readonly pb::MessageParser<RemoteControlResponse> _parser = new pb::MessageParser<RemoteControlResponse>(() => new RemoteControlResponse());
        /// <summary>
        /// Null until an unrecognized field arrives through parsing or merging. It holds that data
        /// so WriteTo can send it on.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<RemoteControlResponse> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Entry 6 of the message types listed by SevenReflection, one after
            // RemoteControlRequest. The index has to follow that list's order.
            get { return global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.SevenReflection.Descriptor.MessageTypes[6]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RemoteControlResponse() {
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RemoteControlResponse(RemoteControlResponse other) : this() {
            code_ = other.code_;
            // The unknown set is cloned, not assigned, so the copy and the source do not share it.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RemoteControlResponse Clone() {
            return new RemoteControlResponse(this);
        }

        /// <summary>Field number for the "code" field.</summary>
        public const int CodeFieldNumber = 1;
        /// <summary>
        /// Ok is this field's default; any other code must be set explicitly to appear on the wire.
        /// </summary>
        private global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponseCode code_ = global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponseCode.Ok;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponseCode Code {
            get { return code_; }
            set {
                code_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as RemoteControlResponse);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(RemoteControlResponse other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Code != other.Code) return false;
            // Unknown fields take part, so two responses with the same Code can still differ.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // XORs non-default fields into a starting value of 1, mirroring Equals. A response
            // with Code Ok and no unknown fields hashes to 1.
            int hash = 1;
            if (Code != global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponseCode.Ok) hash ^= Code.GetHashCode();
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
            if (Code != global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponseCode.Ok) {
                // Tag 8 is (1 << 3) | 0: field 1 as a varint holding the enum's integer value.
                output.WriteRawTag(8);
                output.WriteEnum((int) Code);
            }
            if (_unknownFields != null) {
                // Unknown fields are appended last so they survive a parse-and-write round trip.
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Code != global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponseCode.Ok) {
                // One tag byte plus the varint length of the code. A code whose integer lies
                // between 0 and 127 takes one byte, so the field costs 2.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Code);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(RemoteControlResponse other) {
            if (other == null) {
                return;
            }
            // A source holding Ok never overwrites, so merging it onto a response with another
            // code keeps that code.
            if (other.Code != global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponseCode.Ok) {
                Code = other.Code;
            }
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
                        // Unmatched tags, including field 1 with another wire type, are kept so
                        // they are written again.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 8: {
                        // The enum cast accepts any integer without checking it against the named
                        // codes. A later tag 8 overwrites an earlier one.
                        Code = (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponseCode) input.ReadEnum();
                        break;
                    }
                }
            }
        }
    }

    #endregion Designer generated code
}
