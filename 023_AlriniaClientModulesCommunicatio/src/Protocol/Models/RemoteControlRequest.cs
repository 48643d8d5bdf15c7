/*
 * Represents one remote control command as a protocol buffers message with two scalar fields,
 * Command and Setpoint, plus any unrecognized fields, which are kept for round-tripping. Parser
 * fills instances through MergeFrom(CodedInputStream). WriteTo and CalculateSize walk the same
 * fields in the same order and must agree on every byte. A field holding its default (Command
 * Open, Setpoint 0) is skipped when writing, hashing and merging, so a default value and an absent
 * one look the same.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models
{
    #region Designer generated code

    /// <summary>
    ///   Remote control request.
    /// </summary>
    public sealed class RemoteControlRequest : pb::IMessage<RemoteControlRequest>
    {
        /// <summary>
        /// Shared parser. Its factory supplies a fresh instance for each parse, starting from
        /// Command Open and Setpoint 0.
        /// </summary>
        private static readonly pb::MessageParser<RemoteControlRequest> _parser = new pb::MessageParser<RemoteControlRequest>(() => new RemoteControlRequest());
        /// <summary>
        /// Null until an unrecognized field is read or merged in; it then carries that data through
        /// to WriteTo unchanged.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<RemoteControlRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Entry 5 of the message types listed by SevenReflection. This index binds the class
            // to its schema entry, so it must follow that list's order.
            get { return global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.SevenReflection.Descriptor.MessageTypes[5]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RemoteControlRequest() {
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RemoteControlRequest(RemoteControlRequest other) : this() {
            command_ = other.command_;
            setpoint_ = other.setpoint_;
            // Unknown fields are cloned rather than assigned, so the copy does not share the set
            // with the source.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RemoteControlRequest Clone() {
            return new RemoteControlRequest(this);
        }

        /// <summary>Field number for the "command" field.</summary>
        public const int CommandFieldNumber = 1;
        /// <summary>
        /// Open serves as this field's default: a request with Command Open writes nothing for
        /// field 1, and merging from one leaves the target's Command as it was.
        /// </summary>
        private global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlCommand command_ = global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlCommand.Open;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlCommand Command {
            get { return command_; }
            set {
                command_ = value;
            }
        }

        /// <summary>Field number for the "setpoint" field.</summary>
        public const int SetpointFieldNumber = 2;
        /// <summary>
        /// Zero means no setpoint: it is not written, and merging from a message with Setpoint 0
        /// keeps the target's value.
        /// </summary>
        private uint setpoint_;
        /// <summary>
        ///   Optional setpoint parameter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint Setpoint {
            get { return setpoint_; }
            set {
                setpoint_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as RemoteControlRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(RemoteControlRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Command != other.Command) return false;
            if (Setpoint != other.Setpoint) return false;
            // Unknown fields take part, so two requests with the same Command and Setpoint but
            // different unrecognized data are unequal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // Starts at 1 and XORs in only non-default fields, mirroring Equals. For example,
            // Command Open, Setpoint 0 and no unknown fields hash to 1.
            int hash = 1;
            if (Command != global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlCommand.Open) hash ^= Command.GetHashCode();
            if (Setpoint != 0) hash ^= Setpoint.GetHashCode();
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
            if (Command != global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlCommand.Open) {
                // Tag 8 is (1 << 3) | 0: field 1 with varint wire type. The enum goes out as its
                // integer value.
                output.WriteRawTag(8);
                output.WriteEnum((int) Command);
            }
            if (Setpoint != 0) {
                // Tag 16 is (2 << 3) | 0, which is field 2 as a varint.
                output.WriteRawTag(16);
                output.WriteUInt32(Setpoint);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Command != global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlCommand.Open) {
                // Each field costs one tag byte, since field numbers below 16 encode in a single
                // byte, plus the varint length of the value.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Command);
            }
            if (Setpoint != 0) {
                // Example: Setpoint 300 is a two-byte varint, so this field adds 1 + 2 = 3 bytes.
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Setpoint);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(RemoteControlRequest other) {
            if (other == null) {
                return;
            }
            // Merging a request whose Command is Open onto one holding another command keeps that
            // other command.
            if (other.Command != global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlCommand.Open) {
                Command = other.Command;
            }
            if (other.Setpoint != 0) {
                Setpoint = other.Setpoint;
            }
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the enclosing nested message, which
            // ends the loop. A field seen twice is simply overwritten, so the last value wins.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Tags not matched below, including field 1 or 2 with an unexpected wire
                        // type, are stored so WriteTo emits them again.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 8: {
                        // The cast does not check the value against the enum's members, so an
                        // unnamed number is kept as that integer and written back unchanged.
                        Command = (global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlCommand) input.ReadEnum();
                        break;
                    }
                    case 16: {
                        Setpoint = input.ReadUInt32();
                        break;
                    }
                }
            }
        }
    }

    #endregion Designer generated code
}
