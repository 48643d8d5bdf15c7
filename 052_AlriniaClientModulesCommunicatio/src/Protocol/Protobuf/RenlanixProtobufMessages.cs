/*
 * Defines two protobuf message classes, FTP_Message and Block_Message, that convert between
 * in-memory field values and the protobuf binary wire format. Each class writes itself through
 * WriteTo, predicts the byte count through CalculateSize, and fills itself from a stream through
 * MergeFrom(CodedInputStream), which the shared static Parser drives. All three methods use the
 * same field numbers and tag bytes, so a change to one must be made in all of them. Ordinary
 * fields that hold their default value are neither written nor counted, and unrecognised tags are
 * kept and written back out. FTP_Message holds two of its fields in a one-of slot, and
 * Block_Message carries a repeated list of DO_Message entries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Alrinia.Common.Service.Renlanix.Protocol.Protobuf
{
    /// <summary>
    /// Message whose fields 2 and 3 share one storage slot, so at most one of them is set at a
    /// time; the other fields are independent scalars, a string, bytes and a nested FileHeader.
    /// </summary>
    public sealed class FTP_Message : IMessage<FTP_Message>, IMessage, IEquatable<FTP_Message>, IDeepCloneable<FTP_Message>
    {
        /// <summary>
        /// The factory gives the parser a fresh empty instance, which MergeFrom(CodedInputStream)
        /// then fills.
        /// </summary>
        private static readonly MessageParser<FTP_Message> _parser = new MessageParser<FTP_Message>(() => new FTP_Message());

        /// <summary>
        /// Stays null until an unrecognised tag is read or merged in, which is why every use of it
        /// is null-checked.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        /// <summary>
        /// Fields 2 and 3 have no backing field of their own; their values live in select_.
        /// </summary>
        public const int PacketIdxFieldNumber = 2;
        public const int StatusCodeFieldNumber = 3;
        public const int PacketCountFieldNumber = 4;
        private uint packetCount_;
        public const int PacketSizeFieldNumber = 5;
        private uint packetSize_;
        public const int PacketSizeLastFieldNumber = 6;
        private uint packetSizeLast_;
        public const int FilePathFieldNumber = 7;
        private string filePath_ = "";
        public const int FileInfoFieldNumber = 8;
        private FileHeader fileInfo_;
        public const int DataFieldNumber = 9;
        private ByteString data_ = ByteString.Empty;
        public const int NonStreamFieldNumber = 10;
        private uint nonStream_;
        public const int CrcFieldNumber = 11;
        private uint crc_;

        /// <summary>
        /// Holds the boxed value of whichever one-of member is set, and selectCase_ records which
        /// one, so the two must always be updated together.
        /// </summary>
        private object select_;
        private SelectOneofCase selectCase_ = SelectOneofCase.None;

        /// <summary>
        /// Each case value equals the field number of its member, which is why the hash and the
        /// switches can use it directly.
        /// </summary>
        public enum SelectOneofCase
        {
            None = 0,
            PacketIdx = 2,
            StatusCode = 3,
        }

        [DebuggerNonUserCode]
        public static MessageParser<FTP_Message> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            // Picks this type by its position in the descriptor's message list, so the index has
            // to match that list's order.
            get { return RenlanixProtobufReflection.Descriptor.MessageTypes[5]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public FTP_Message()
        {
        }

        /// <summary>
        /// Copies every field, so the new message does not share any mutable state with the source.
        /// </summary>
        [DebuggerNonUserCode]
        public FTP_Message(FTP_Message other) : this()
        {
            packetCount_ = other.packetCount_;
            packetSize_ = other.packetSize_;
            packetSizeLast_ = other.packetSizeLast_;
            filePath_ = other.filePath_;
            // The nested message is cloned rather than shared, so later edits to either copy do
            // not reach the other; strings and ByteString are immutable and can be shared.
            fileInfo_ = other.fileInfo_ != null ? other.fileInfo_.Clone() : null;
            crc_ = other.crc_;
            nonStream_ = other.nonStream_;
            data_ = other.data_;
            // Copying goes through the property setters so that selectCase_ is set together with
            // the value; when the source case is None, nothing is copied and the slot stays empty.
            switch (other.SelectCase)
            {
                case SelectOneofCase.PacketIdx:
                    PacketIdx = other.PacketIdx;
                    break;
                case SelectOneofCase.StatusCode:
                    StatusCode = other.StatusCode;
                    break;
            }
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public FTP_Message Clone()
        {
            return new FTP_Message(this);
        }

        [DebuggerNonUserCode]
        public uint PacketIdx
        {
            // Returns 0 whenever the slot holds the other member or nothing, so a 0 here does not
            // show whether PacketIdx was set; check SelectCase for that.
            get { return selectCase_ == SelectOneofCase.PacketIdx ? (uint)select_ : 0u; }
            set
            {
                // Setting this member replaces whatever StatusCode value the slot held.
                select_ = value;
                selectCase_ = SelectOneofCase.PacketIdx;
            }
        }

        [DebuggerNonUserCode]
        public E_FTP_STATUSCODE StatusCode
        {
            // Falls back to FtpStatuscodeOk when StatusCode is not the selected member.
            get { return selectCase_ == SelectOneofCase.StatusCode ? (E_FTP_STATUSCODE)select_ : E_FTP_STATUSCODE.FtpStatuscodeOk; }
            set
            {
                select_ = value;
                selectCase_ = SelectOneofCase.StatusCode;
            }
        }

        [DebuggerNonUserCode]
        public uint PacketCount
        {
            get { return packetCount_; }
            set { packetCount_ = value; }
        }

        [DebuggerNonUserCode]
        public uint PacketSize
        {
            get { return packetSize_; }
            set { packetSize_ = value; }
        }

        [DebuggerNonUserCode]
        public uint PacketSizeLast
        {
            get { return packetSizeLast_; }
            set { packetSizeLast_ = value; }
        }

        [DebuggerNonUserCode]
        public string FilePath
        {
            get { return filePath_; }
            // A null string throws ArgumentNullException; an empty string is how "unset" is
            // expressed.
            set { filePath_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode]
        public FileHeader FileInfo
        {
            get { return fileInfo_; }
            set { fileInfo_ = value; }
        }

        [DebuggerNonUserCode]
        public uint Crc
        {
            get { return crc_; }
            set { crc_ = value; }
        }

        [DebuggerNonUserCode]
        public uint NonStream
        {
            get { return nonStream_; }
            set { nonStream_ = value; }
        }

        [DebuggerNonUserCode]
        public ByteString Data
        {
            get { return data_; }
            set { data_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode]
        public SelectOneofCase SelectCase
        {
            get { return selectCase_; }
        }

        [DebuggerNonUserCode]
        public void ClearSelect()
        {
            // Clears both the case and the boxed value, so both getters return their defaults
            // afterwards.
            selectCase_ = SelectOneofCase.None;
            select_ = null;
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as FTP_Message);
        }

        [DebuggerNonUserCode]
        public bool Equals(FTP_Message other)
        {
            if (ReferenceEquals(other, null))
                return false;
            if (ReferenceEquals(other, this))
                return true;
            // The one-of getters return defaults when their member is not set, so the SelectCase
            // comparison below is what separates them. For example, a message with PacketIdx
            // explicitly set to 0 and one with nothing set both read PacketIdx 0, yet their cases
            // (PacketIdx vs None) differ, and the result is false.
            if (PacketIdx != other.PacketIdx) return false;
            if (StatusCode != other.StatusCode) return false;
            if (PacketCount != other.PacketCount) return false;
            if (PacketSize != other.PacketSize) return false;
            if (PacketSizeLast != other.PacketSizeLast) return false;
            if (FilePath != other.FilePath) return false;
            if (!object.Equals(FileInfo, other.FileInfo)) return false;
            if (Crc != other.Crc) return false;
            if (NonStream != other.NonStream) return false;
            if (Data != other.Data) return false;
            if (SelectCase != other.SelectCase) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in only the fields that differ from their defaults, so messages
            // that are equal under Equals hash the same.
            int hash = 1;
            if (selectCase_ == SelectOneofCase.PacketIdx) hash ^= PacketIdx.GetHashCode();
            if (selectCase_ == SelectOneofCase.StatusCode) hash ^= StatusCode.GetHashCode();
            if (PacketCount != 0) hash ^= PacketCount.GetHashCode();
            if (PacketSize != 0) hash ^= PacketSize.GetHashCode();
            if (PacketSizeLast != 0) hash ^= PacketSizeLast.GetHashCode();
            if (FilePath.Length != 0) hash ^= FilePath.GetHashCode();
            if (fileInfo_ != null) hash ^= FileInfo.GetHashCode();
            if (Crc != 0) hash ^= Crc.GetHashCode();
            if (NonStream != 0) hash ^= NonStream.GetHashCode();
            if (Data.Length != 0) hash ^= Data.GetHashCode();
            // Mixing in the case number separates "PacketIdx set to 0" (case 2) from "nothing set"
            // (case 0), even though both leave the value terms out.
            hash ^= (int)selectCase_;
            if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            // Each raw tag is (field number << 3) | wire type; here 16 is field 2 as a varint, and
            // 24, 32, 40, 48, 80 and 88 are fields 3, 4, 5, 6, 10 and 11 the same way. One-of
            // members are written whenever their case is set, even if the value is zero.
            if (selectCase_ == SelectOneofCase.PacketIdx)
            {
                output.WriteRawTag(16);
                output.WriteUInt32(PacketIdx);
            }
            if (selectCase_ == SelectOneofCase.StatusCode)
            {
                output.WriteRawTag(24);
                output.WriteEnum((int)StatusCode);
            }
            if (PacketCount != 0)
            {
                output.WriteRawTag(32);
                output.WriteUInt32(PacketCount);
            }
            if (PacketSize != 0)
            {
                output.WriteRawTag(40);
                output.WriteUInt32(PacketSize);
            }
            if (PacketSizeLast != 0)
            {
                output.WriteRawTag(48);
                output.WriteUInt32(PacketSizeLast);
            }
            if (FilePath.Length != 0)
            {
                // 58, 66 and 74 are fields 7, 8 and 9 with the length-delimited wire type 2, so
                // each is followed by a length prefix.
                output.WriteRawTag(58);
                output.WriteString(FilePath);
            }
            if (fileInfo_ != null)
            {
                output.WriteRawTag(66);
                output.WriteMessage(FileInfo);
            }
            if (Data.Length != 0)
            {
                output.WriteRawTag(74);
                output.WriteBytes(Data);
            }
            if (NonStream != 0)
            {
                output.WriteRawTag(80);
                output.WriteUInt32(NonStream);
            }
            if (Crc != 0)
            {
                output.WriteRawTag(88);
                output.WriteUInt32(Crc);
            }
            // Unrecognised fields from an earlier parse are written back, so a read-then-write
            // round trip keeps them.
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(output);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            // Each tag here is below 128 and takes one byte, hence the 1 added per field. For
            // example, PacketCount 300 needs a 2-byte varint, so that field adds 3. The order of
            // the terms differs from WriteTo, but the total is the same.
            int size = 0;
            if (selectCase_ == SelectOneofCase.PacketIdx)
                size += 1 + CodedOutputStream.ComputeUInt32Size(PacketIdx);
            if (selectCase_ == SelectOneofCase.StatusCode)
                size += 1 + CodedOutputStream.ComputeEnumSize((int)StatusCode);
            if (PacketCount != 0)
                size += 1 + CodedOutputStream.ComputeUInt32Size(PacketCount);
            if (PacketSize != 0)
                size += 1 + CodedOutputStream.ComputeUInt32Size(PacketSize);
            if (PacketSizeLast != 0)
                size += 1 + CodedOutputStream.ComputeUInt32Size(PacketSizeLast);
            if (FilePath.Length != 0)
                size += 1 + CodedOutputStream.ComputeStringSize(FilePath);
            if (fileInfo_ != null)
                size += 1 + CodedOutputStream.ComputeMessageSize(FileInfo);
            if (Crc != 0)
                size += 1 + CodedOutputStream.ComputeUInt32Size(Crc);
            if (NonStream != 0)
                size += 1 + CodedOutputStream.ComputeUInt32Size(NonStream);
            if (Data.Length != 0)
                size += 1 + CodedOutputStream.ComputeBytesSize(Data);
            if (_unknownFields != null)
                size += _unknownFields.CalculateSize();
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(FTP_Message other)
        {
            // Only non-default values from the other message overwrite this one, so a merge can
            // never reset a field back to 0 or empty.
            if (other == null)
                return;
            if (other.PacketCount != 0)
                PacketCount = other.PacketCount;
            if (other.PacketSize != 0)
                PacketSize = other.PacketSize;
            if (other.PacketSizeLast != 0)
                PacketSizeLast = other.PacketSizeLast;
            if (other.FilePath.Length != 0)
                FilePath = other.FilePath;
            // The nested message is merged field by field into the existing one, and an empty one
            // is created first if none is present.
            if (other.fileInfo_ != null)
            {
                if (fileInfo_ == null)
                    fileInfo_ = new FileHeader();
                FileInfo.MergeFrom(other.FileInfo);
            }
            if (other.Crc != 0)
                Crc = other.Crc;
            if (other.NonStream != 0)
                NonStream = other.NonStream;
            if (other.Data.Length != 0)
                Data = other.Data;
            // The other message's selected member replaces this one's, even when it is the other
            // member; when the other case is None, this message's slot is left unchanged.
            switch (other.SelectCase)
            {
                case SelectOneofCase.PacketIdx:
                    PacketIdx = other.PacketIdx;
                    break;
                case SelectOneofCase.StatusCode:
                    StatusCode = other.StatusCode;
                    break;
            }
            // Combines both unknown-field sets, so fields unknown to either message survive the
            // merge.
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the current length limit, which ends
            // the loop. A scalar tag that appears twice leaves the later value in place.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 16:
                        PacketIdx = input.ReadUInt32();
                        break;
                    // The number read from the stream is stored straight into the slot, and the
                    // case is set beside it so that the StatusCode getter returns it.
                    case 24:
                        select_ = input.ReadEnum();
                        selectCase_ = SelectOneofCase.StatusCode;
                        break;
                    case 32:
                        PacketCount = input.ReadUInt32();
                        break;
                    case 40:
                        PacketSize = input.ReadUInt32();
                        break;
                    case 48:
                        PacketSizeLast = input.ReadUInt32();
                        break;
                    case 58:
                        FilePath = input.ReadString();
                        break;
                    // A repeated field 8 merges into the existing FileHeader instead of replacing
                    // it.
                    case 66:
                        if (fileInfo_ == null)
                            fileInfo_ = new FileHeader();
                        input.ReadMessage(fileInfo_);
                        break;
                    case 74:
                        Data = input.ReadBytes();
                        break;
                    case 80:
                        NonStream = input.ReadUInt32();
                        break;
                    case 88:
                        Crc = input.ReadUInt32();
                        break;
                    // Any other tag, including a known field number sent with an unexpected wire
                    // type, is kept in the unknown-field set instead of being dropped.
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Message made of scalar fields and an enum, plus a list of DO_Message entries under field 6.
    /// </summary>
    public sealed class Block_Message : IMessage<Block_Message>, IMessage, IEquatable<Block_Message>, IDeepCloneable<Block_Message>
    {
        private static readonly MessageParser<Block_Message> _parser = new MessageParser<Block_Message>(() => new Block_Message());

        private UnknownFieldSet _unknownFields;

        public const int DoTypeFieldNumber = 1;
        private E_DO_TYPE doType_;
        public const int MaxDoCountFieldNumber = 2;
        private uint maxDoCount_;
        public const int PacketSizeMaxFieldNumber = 3;
        private uint packetSizeMax_;
        public const int PacketIdxFieldNumber = 4;
        private uint packetIdx_;
        public const int LastPacketFieldNumber = 5;
        private uint lastPacket_;
        public const int DoMsgFieldNumber = 6;
        /// <summary>
        /// Codec for the list; 50 is field 6 with wire type 2, so each entry is written with its
        /// own tag and length prefix.
        /// </summary>
        private static readonly FieldCodec<DO_Message> _repeated_doMsg_codec = FieldCodec.ForMessage(50u, DO_Message.Parser);
        /// <summary>
        /// The list is readonly and exposed only through a getter, so callers change its contents
        /// rather than replace it.
        /// </summary>
        private readonly RepeatedField<DO_Message> doMsg_ = new RepeatedField<DO_Message>();
        public const int NonStreamFieldNumber = 7;
        private uint nonStream_;

        [DebuggerNonUserCode]
        public static MessageParser<Block_Message> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            get { return RenlanixProtobufReflection.Descriptor.MessageTypes[6]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public Block_Message()
        {
        }

        [DebuggerNonUserCode]
        public Block_Message(Block_Message other) : this()
        {
            doType_ = other.doType_;
            maxDoCount_ = other.maxDoCount_;
            packetSizeMax_ = other.packetSizeMax_;
            packetIdx_ = other.packetIdx_;
            lastPacket_ = other.lastPacket_;
            nonStream_ = other.nonStream_;
            // The list clone copies its entries as well, so the copy's DO_Message items are not
            // shared with the source.
            doMsg_ = other.doMsg_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public Block_Message Clone()
        {
            return new Block_Message(this);
        }

        [DebuggerNonUserCode]
        public E_DO_TYPE DoType
        {
            get { return doType_; }
            set { doType_ = value; }
        }

        [DebuggerNonUserCode]
        public uint MaxDoCount
        {
            get { return maxDoCount_; }
            set { maxDoCount_ = value; }
        }

        [DebuggerNonUserCode]
        public uint PacketSizeMax
        {
            get { return packetSizeMax_; }
            set { packetSizeMax_ = value; }
        }

        [DebuggerNonUserCode]
        public uint PacketIdx
        {
            get { return packetIdx_; }
            set { packetIdx_ = value; }
        }

        [DebuggerNonUserCode]
        public uint LastPacket
        {
            get { return lastPacket_; }
            set { lastPacket_ = value; }
        }

        [DebuggerNonUserCode]
        public uint NonStream
        {
            get { return nonStream_; }
            set { nonStream_ = value; }
        }

        [DebuggerNonUserCode]
        public RepeatedField<DO_Message> DoMsg
        {
            get { return doMsg_; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as Block_Message);
        }

        [DebuggerNonUserCode]
        public bool Equals(Block_Message other)
        {
            if (ReferenceEquals(other, null))
                return false;
            if (ReferenceEquals(other, this))
                return true;
            if (DoType != other.DoType) return false;
            if (MaxDoCount != other.MaxDoCount) return false;
            if (PacketSizeMax != other.PacketSizeMax) return false;
            if (PacketIdx != other.PacketIdx) return false;
            if (LastPacket != other.LastPacket) return false;
            if (NonStream != other.NonStream) return false;
            // Compares the lists element by element and in order, so the same entries in a
            // different order are not equal.
            if (!doMsg_.Equals(other.doMsg_)) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            if (DoType != 0) hash ^= DoType.GetHashCode();
            if (MaxDoCount != 0) hash ^= MaxDoCount.GetHashCode();
            if (PacketSizeMax != 0) hash ^= PacketSizeMax.GetHashCode();
            if (PacketIdx != 0) hash ^= PacketIdx.GetHashCode();
            if (LastPacket != 0) hash ^= LastPacket.GetHashCode();
            if (NonStream != 0) hash ^= NonStream.GetHashCode();
            // The list hash is always mixed in; an empty list still adds its own value.
            hash ^= doMsg_.GetHashCode();
            if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            // Tags 8, 16, 24, 32, 40 and 56 are fields 1 to 5 and field 7 as varints; the DoType
            // enum is written by its number.
            if (DoType != 0)
            {
                output.WriteRawTag(8);
                output.WriteEnum((int)DoType);
            }
            if (MaxDoCount != 0)
            {
                output.WriteRawTag(16);
                output.WriteUInt32(MaxDoCount);
            }
            if (PacketSizeMax != 0)
            {
                output.WriteRawTag(24);
                output.WriteUInt32(PacketSizeMax);
            }
            if (PacketIdx != 0)
            {
                output.WriteRawTag(32);
                output.WriteUInt32(PacketIdx);
            }
            if (LastPacket != 0)
            {
                output.WriteRawTag(40);
                output.WriteUInt32(LastPacket);
            }
            // Writes one tagged, length-prefixed entry per element, and nothing for an empty list.
            doMsg_.WriteTo(output, _repeated_doMsg_codec);
            if (NonStream != 0)
            {
                output.WriteRawTag(56);
                output.WriteUInt32(NonStream);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(output);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (DoType != 0)
                size += 1 + CodedOutputStream.ComputeEnumSize((int)DoType);
            if (MaxDoCount != 0)
                size += 1 + CodedOutputStream.ComputeUInt32Size(MaxDoCount);
            if (PacketSizeMax != 0)
                size += 1 + CodedOutputStream.ComputeUInt32Size(PacketSizeMax);
            if (PacketIdx != 0)
                size += 1 + CodedOutputStream.ComputeUInt32Size(PacketIdx);
            if (LastPacket != 0)
                size += 1 + CodedOutputStream.ComputeUInt32Size(LastPacket);
            if (NonStream != 0)
                size += 1 + CodedOutputStream.ComputeUInt32Size(NonStream);
            // The list size already includes the tag and length bytes of every entry, so no 1 is
            // added here.
            size += doMsg_.CalculateSize(_repeated_doMsg_codec);
            if (_unknownFields != null)
                size += _unknownFields.CalculateSize();
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(Block_Message other)
        {
            if (other == null)
                return;
            if (other.DoType != 0)
                DoType = other.DoType;
            if (other.MaxDoCount != 0)
                MaxDoCount = other.MaxDoCount;
            if (other.PacketSizeMax != 0)
                PacketSizeMax = other.PacketSizeMax;
            if (other.PacketIdx != 0)
                PacketIdx = other.PacketIdx;
            if (other.LastPacket != 0)
                LastPacket = other.LastPacket;
            if (other.NonStream != 0)
                NonStream = other.NonStream;
            // The merge appends the other list's entries after the current ones instead of
            // replacing them.
            doMsg_.Add((IEnumerable<DO_Message>)other.doMsg_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // The enum number is stored as read; a number with no named E_DO_TYPE value is
                    // still kept.
                    case 8:
                        doType_ = (E_DO_TYPE)input.ReadEnum();
                        break;
                    case 16:
                        MaxDoCount = input.ReadUInt32();
                        break;
                    case 24:
                        PacketSizeMax = input.ReadUInt32();
                        break;
                    case 32:
                        PacketIdx = input.ReadUInt32();
                        break;
                    case 40:
                        LastPacket = input.ReadUInt32();
                        break;
                    // Each occurrence of tag 50 appends to the list, so entries from repeated
                    // parses or merges build up.
                    case 50:
                        doMsg_.AddEntriesFrom(input, _repeated_doMsg_codec);
                        break;
                    case 56:
                        NonStream = input.ReadUInt32();
                        break;
                    // Unrecognised tags are stored so that WriteTo can send them back out
                    // unchanged.
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                }
            }
        }
    }
}
