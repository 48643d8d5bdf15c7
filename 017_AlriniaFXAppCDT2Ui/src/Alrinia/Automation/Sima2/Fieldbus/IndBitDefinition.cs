/*
 * Carries a single-bit description (an enum type, a byte offset, a bit index and an inverted flag)
 * as a protocol buffers message with the same parse, clone, compare, merge and write paths as
 * CmdNumericDefinition. Input enters via Parser or MergeFrom(CodedInputStream) and reaches
 * InternalMergeFrom. Output goes from WriteTo to InternalWriteTo, and CalculateSize must agree
 * byte for byte with what that writes. Defaults (zero, false and the undefined type) are left out
 * of writing, sizing, hashing and merging, and unrecognized tags are kept in _unknownFields.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using System;
using System.Diagnostics;

namespace Alrinia.Automation.Sima2.Fieldbus
{
	public sealed class IndBitDefinition : IMessage<IndBitDefinition>, IMessage, IEquatable<IndBitDefinition>, IDeepCloneable<IndBitDefinition>, IBufferMessage
	{
		/// <summary>
		/// Null until an unrecognized tag is read or merged. Every method that uses it treats null
		/// as no unknown fields.
		/// </summary>
		private UnknownFieldSet _unknownFields;
		/// <summary>
		/// A tag is the field number shifted left by 3 with varint wire type 0, so fields 1 to 4
		/// become tags 8, 16, 24 and 32, the cases InternalMergeFrom switches on.
		/// </summary>
		public const int BitDefinitionTypeFieldNumber = 1;
		private IndBitDefinitionType bitDefinitionType_;
		public const int ByteoffsetFieldNumber = 2;
		private uint byteoffset_;
		public const int BitFieldNumber = 3;
		private uint bit_;
		public const int InvertedFieldNumber = 4;
		private bool inverted_;
		private static readonly MessageParser<IndBitDefinition> _parser = new MessageParser<IndBitDefinition>((Func<IndBitDefinition>)(() => new IndBitDefinition()));

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public static MessageParser<IndBitDefinition> Parser => IndBitDefinition._parser;

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public static MessageDescriptor Descriptor => SimaProcessimageReflection.Descriptor.MessageTypes[2];

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		MessageDescriptor IMessage.Descriptor => IndBitDefinition.Descriptor;

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public IndBitDefinition()
		{
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public IndBitDefinition(IndBitDefinition other)
	: this()
		{
			// Copies the four value fields directly and clones the unknown set so the copy does
			// not share it with other.
			this.bitDefinitionType_ = other.bitDefinitionType_;
			this.byteoffset_ = other.byteoffset_;
			this.bit_ = other.bit_;
			this.inverted_ = other.inverted_;
			this._unknownFields = UnknownFieldSet.Clone(other._unknownFields);
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public IndBitDefinition Clone() => new IndBitDefinition(this);

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public IndBitDefinitionType BitDefinitionType
		{
			get => this.bitDefinitionType_;
			set => this.bitDefinitionType_ = value;
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public uint Byteoffset
		{
			get => this.byteoffset_;
			set => this.byteoffset_ = value;
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public uint Bit
		{
			get => this.bit_;
			set => this.bit_ = value;
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public bool Inverted
		{
			get => this.inverted_;
			set => this.inverted_ = value;
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public override bool Equals(object other) => this.Equals(other as IndBitDefinition);

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public bool Equals(IndBitDefinition other)
		{
			// Unknown fields take part in equality, so a message that carried an extra tag differs
			// from one that did not.
			if (other == null) return false;
			if ((object)other == (object)this) return true;
			if (this.BitDefinitionType != other.BitDefinitionType) return false;
			if (this.Byteoffset != other.Byteoffset) return false;
			if (this.Bit != other.Bit) return false;
			if (this.Inverted != other.Inverted) return false;
			return object.Equals((object)this._unknownFields, (object)other._unknownFields);
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public override int GetHashCode()
		{
			// Only non-default fields change the hash, in line with Equals and the writer. An
			// all-default instance with no unknown fields hashes to 1.
			int hash = 1;
			if (this.BitDefinitionType != IndBitDefinitionType.IndBitDefinitionUndefined)
				hash ^= this.BitDefinitionType.GetHashCode();
			if (this.Byteoffset != 0U)
				hash ^= this.Byteoffset.GetHashCode();
			if (this.Bit != 0U)
				hash ^= this.Bit.GetHashCode();
			if (this.Inverted)
				hash ^= this.Inverted.GetHashCode();
			if (this._unknownFields != null)
				hash ^= this._unknownFields.GetHashCode();
			return hash;
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public override string ToString() => Google.Protobuf.JsonFormatter.ToDiagnosticString((IMessage)this);

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public void WriteTo(CodedOutputStream output) => output.WriteRawMessage((IMessage)this);

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		void IBufferMessage.InternalWriteTo(ref WriteContext output)
		{
			// Writes each non-default field in order as tag and then value. For example, Bit 5
			// with Inverted true gives the bytes 24, 5, 32, 1, and an all-default message writes
			// nothing.
			if (this.BitDefinitionType != IndBitDefinitionType.IndBitDefinitionUndefined)
			{
				output.WriteRawTag((byte)8);
				output.WriteEnum((int)this.BitDefinitionType);
			}
			if (this.Byteoffset != 0U)
			{
				output.WriteRawTag((byte)16);
				output.WriteUInt32(this.Byteoffset);
			}
			if (this.Bit != 0U)
			{
				output.WriteRawTag((byte)24);
				output.WriteUInt32(this.Bit);
			}
			if (this.Inverted)
			{
				output.WriteRawTag((byte)32);
				output.WriteBool(this.Inverted);
			}
			// Unknown fields are appended after the known ones.
			if (this._unknownFields == null)
				return;
			this._unknownFields.WriteTo(ref output);
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public int CalculateSize()
		{
			// Sums a tag byte plus the varint value size for each field that is written. With Bit
			// 5 and Inverted true this is 2 + 2 = 4, matching the bytes written above.
			int num = 0;
			if (this.BitDefinitionType != IndBitDefinitionType.IndBitDefinitionUndefined)
				num += 1 + CodedOutputStream.ComputeEnumSize((int)this.BitDefinitionType);
			if (this.Byteoffset != 0U)
				num += 1 + CodedOutputStream.ComputeUInt32Size(this.Byteoffset);
			if (this.Bit != 0U)
				num += 1 + CodedOutputStream.ComputeUInt32Size(this.Bit);
			if (this.Inverted)
				num += 2;
			if (this._unknownFields != null)
				num += this._unknownFields.CalculateSize();
			return num;
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public void MergeFrom(IndBitDefinition other)
		{
			// A null other is ignored, and fields of other at their default never overwrite.
			// Merging can therefore turn Inverted on but never back off.
			if (other == null)
				return;
			if (other.BitDefinitionType != IndBitDefinitionType.IndBitDefinitionUndefined)
				this.BitDefinitionType = other.BitDefinitionType;
			if (other.Byteoffset != 0U)
				this.Byteoffset = other.Byteoffset;
			if (other.Bit != 0U)
				this.Bit = other.Bit;
			if (other.Inverted)
				this.Inverted = other.Inverted;
			// Unknown fields of both messages are combined, not replaced.
			this._unknownFields = UnknownFieldSet.MergeFrom(this._unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public void MergeFrom(CodedInputStream input) => input.ReadRawMessage((IMessage)this);

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		void IBufferMessage.InternalMergeFrom(ref ParseContext input)
		{
			uint num;
			// Loops until ReadTag returns 0 at the end of input. A tag seen twice overwrites, so
			// the last value wins.
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8:
						// The cast is unchecked, so an undeclared IndBitDefinitionType number is
						// kept as is.
						this.BitDefinitionType = (IndBitDefinitionType)input.ReadEnum();
						break;
					case 16:
						this.Byteoffset = input.ReadUInt32();
						break;
					case 24:
						this.Bit = input.ReadUInt32();
						break;
					case 32:
						this.Inverted = input.ReadBool();
						break;
					default:
						// Any other tag, including a known number with another wire type, is kept
						// so a later write reproduces it.
						this._unknownFields = UnknownFieldSet.MergeFieldFrom(this._unknownFields, ref input);
						break;
				}
			}
		}
	}
}
