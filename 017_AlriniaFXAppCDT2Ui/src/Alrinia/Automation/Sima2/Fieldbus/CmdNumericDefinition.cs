/*
 * Carries seven values (an enum type, three unsigned integers, two signed integers and a swap
 * flag) as a protocol buffers message that can be parsed, cloned, compared, merged and serialized.
 * Parsing enters through Parser or MergeFrom(CodedInputStream), which hand off to
 * InternalMergeFrom. Writing goes from WriteTo into InternalWriteTo, and CalculateSize must give
 * the byte count that the same rules produce. A field at its default (zero, false or the undefined
 * enum value) is skipped by writing, sizing, hashing and object merging alike, so a default field
 * and an absent one cannot be told apart. Tags outside the known set are kept in _unknownFields
 * and written back after the known fields.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using System;
using System.Diagnostics;

namespace Alrinia.Automation.Sima2.Fieldbus
{
	public sealed class CmdNumericDefinition : IMessage<CmdNumericDefinition>, IMessage, IEquatable<CmdNumericDefinition>, IDeepCloneable<CmdNumericDefinition>, IBufferMessage
	{
		/// <summary>
		/// Stays null until a tag outside the seven known ones is read or merged. Equals,
		/// GetHashCode, CalculateSize and InternalWriteTo all treat null as no unknown fields.
		/// </summary>
		private UnknownFieldSet _unknownFields;
		/// <summary>
		/// A wire tag is (field number &lt;&lt; 3) | wire type, so field 1 as a varint is tag 8 and
		/// field 9 is tag 72. Numbers 7 and 8 are not used here, and tags carrying them land in
		/// _unknownFields.
		/// </summary>
		public const int NumericDefinitionTypeFieldNumber = 1;
		private CmdNumericDefinitionType numericDefinitionType_;
		public const int ByteoffsetFieldNumber = 2;
		private uint byteoffset_;
		public const int BitFieldNumber = 3;
		private uint bit_;
		public const int BitlenFieldNumber = 4;
		private uint bitlen_;
		public const int RawMinFieldNumber = 5;
		private int rawMin_;
		public const int RawMaxFieldNumber = 6;
		private int rawMax_;
		public const int EndianswapFieldNumber = 9;
		private bool endianswap_;
		/// <summary>
		/// The factory makes an empty instance for each parse, which InternalMergeFrom then fills.
		/// </summary>
		private static readonly MessageParser<CmdNumericDefinition> _parser = new MessageParser<CmdNumericDefinition>((Func<CmdNumericDefinition>)(() => new CmdNumericDefinition()));

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public static MessageParser<CmdNumericDefinition> Parser => CmdNumericDefinition._parser;

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public static MessageDescriptor Descriptor => SimaProcessimageReflection.Descriptor.MessageTypes[1];

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		MessageDescriptor IMessage.Descriptor => CmdNumericDefinition.Descriptor;

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public CmdNumericDefinition()
		{
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public CmdNumericDefinition(CmdNumericDefinition other)
	: this()
		{
			// Every known field is a value type, so plain assignment gives an independent copy.
			// Only the unknown set needs its own Clone so that it is not shared with other.
			this.numericDefinitionType_ = other.numericDefinitionType_;
			this.byteoffset_ = other.byteoffset_;
			this.bit_ = other.bit_;
			this.bitlen_ = other.bitlen_;
			this.rawMin_ = other.rawMin_;
			this.rawMax_ = other.rawMax_;
			this.endianswap_ = other.endianswap_;
			this._unknownFields = UnknownFieldSet.Clone(other._unknownFields);
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public CmdNumericDefinition Clone() => new CmdNumericDefinition(this);

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public CmdNumericDefinitionType NumericDefinitionType
		{
			get => this.numericDefinitionType_;
			set => this.numericDefinitionType_ = value;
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
		public uint Bitlen
		{
			get => this.bitlen_;
			set => this.bitlen_ = value;
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public int RawMin
		{
			get => this.rawMin_;
			set => this.rawMin_ = value;
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public int RawMax
		{
			get => this.rawMax_;
			set => this.rawMax_ = value;
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public bool Endianswap
		{
			get => this.endianswap_;
			set => this.endianswap_ = value;
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public override bool Equals(object other) => this.Equals(other as CmdNumericDefinition);

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public bool Equals(CmdNumericDefinition other)
		{
			// Unknown fields are compared last. Two messages with identical known values still
			// differ if only one carried an unrecognized tag.
			if (other == null) return false;
			if ((object)other == (object)this) return true;
			if (this.NumericDefinitionType != other.NumericDefinitionType) return false;
			if (this.Byteoffset != other.Byteoffset) return false;
			if (this.Bit != other.Bit) return false;
			if (this.Bitlen != other.Bitlen) return false;
			if (this.RawMin != other.RawMin) return false;
			if (this.RawMax != other.RawMax) return false;
			if (this.Endianswap != other.Endianswap) return false;
			return object.Equals((object)this._unknownFields, (object)other._unknownFields);
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public override int GetHashCode()
		{
			// Starts at 1 and XORs in only non-default fields, matching the writer's skip rule. An
			// all-default message with no unknown fields therefore hashes to 1.
			int hash = 1;
			if (this.NumericDefinitionType != CmdNumericDefinitionType.CmdNumericDefinitionUndefined)
				hash ^= this.NumericDefinitionType.GetHashCode();
			if (this.Byteoffset != 0U)
				hash ^= this.Byteoffset.GetHashCode();
			if (this.Bit != 0U)
				hash ^= this.Bit.GetHashCode();
			if (this.Bitlen != 0U)
				hash ^= this.Bitlen.GetHashCode();
			if (this.RawMin != 0)
				hash ^= this.RawMin.GetHashCode();
			if (this.RawMax != 0)
				hash ^= this.RawMax.GetHashCode();
			if (this.Endianswap)
				hash ^= this.Endianswap.GetHashCode();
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
			// Each non-default field is written tag byte first and then value, in field-number
			// order. For example, Byteoffset 300 with everything else default writes 16 and then
			// the two-byte varint 0xAC 0x02.
			if (this.NumericDefinitionType != CmdNumericDefinitionType.CmdNumericDefinitionUndefined)
			{
				output.WriteRawTag((byte)8);
				output.WriteEnum((int)this.NumericDefinitionType);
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
			if (this.Bitlen != 0U)
			{
				output.WriteRawTag((byte)32);
				output.WriteUInt32(this.Bitlen);
			}
			if (this.RawMin != 0)
			{
				output.WriteRawTag((byte)40);
				output.WriteInt32(this.RawMin);
			}
			if (this.RawMax != 0)
			{
				output.WriteRawTag((byte)48);
				output.WriteInt32(this.RawMax);
			}
			if (this.Endianswap)
			{
				output.WriteRawTag((byte)72);
				output.WriteBool(this.Endianswap);
			}
			// Unknown fields always go last, wherever they appeared when read.
			if (this._unknownFields == null)
				return;
			this._unknownFields.WriteTo(ref output);
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public int CalculateSize()
		{
			// Must count exactly what InternalWriteTo emits: one tag byte plus the varint length
			// of each non-default value. A negative int32 is sign-extended to ten bytes, so RawMin
			// = -1 costs 1 + 10 = 11 bytes, while Byteoffset = 300 costs 1 + 2 = 3.
			int num1 = 0;
			if (this.NumericDefinitionType != CmdNumericDefinitionType.CmdNumericDefinitionUndefined)
				num1 += 1 + CodedOutputStream.ComputeEnumSize((int)this.NumericDefinitionType);
			if (this.Byteoffset != 0U)
				num1 += 1 + CodedOutputStream.ComputeUInt32Size(this.Byteoffset);
			if (this.Bit != 0U)
				num1 += 1 + CodedOutputStream.ComputeUInt32Size(this.Bit);
			if (this.Bitlen != 0U)
				num1 += 1 + CodedOutputStream.ComputeUInt32Size(this.Bitlen);
			if (this.RawMin != 0)
				num1 += 1 + CodedOutputStream.ComputeInt32Size(this.RawMin);
			if (this.RawMax != 0)
				num1 += 1 + CodedOutputStream.ComputeInt32Size(this.RawMax);
			// A true bool is one tag byte plus one value byte.
			if (this.Endianswap)
				num1 += 2;
			if (this._unknownFields != null)
				num1 += this._unknownFields.CalculateSize();
			return num1;
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", (string)null)]
		public void MergeFrom(CmdNumericDefinition other)
		{
			// A null other leaves this unchanged. Only non-default fields of other overwrite, so
			// merging cannot reset a field. For example, merging an other with RawMax 0 into this
			// with RawMax 50 keeps 50.
			if (other == null)
				return;
			if (other.NumericDefinitionType != CmdNumericDefinitionType.CmdNumericDefinitionUndefined)
				this.NumericDefinitionType = other.NumericDefinitionType;
			if (other.Byteoffset != 0U)
				this.Byteoffset = other.Byteoffset;
			if (other.Bit != 0U)
				this.Bit = other.Bit;
			if (other.Bitlen != 0U)
				this.Bitlen = other.Bitlen;
			if (other.RawMin != 0)
				this.RawMin = other.RawMin;
			if (other.RawMax != 0)
				this.RawMax = other.RawMax;
			if (other.Endianswap)
				this.Endianswap = other.Endianswap;
			// Unknown fields from both sides are combined rather than replaced.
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
			// Reads tags until ReadTag returns 0 at the end of input. A repeated tag overwrites
			// the earlier value, so the last occurrence wins.
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8:
						// The cast does not check the number, so a value not declared in
						// CmdNumericDefinitionType is kept as its raw integer.
						this.NumericDefinitionType = (CmdNumericDefinitionType)input.ReadEnum();
						break;
					case 16:
						this.Byteoffset = input.ReadUInt32();
						break;
					case 24:
						this.Bit = input.ReadUInt32();
						break;
					case 32:
						this.Bitlen = input.ReadUInt32();
						break;
					case 40:
						this.RawMin = input.ReadInt32();
						break;
					case 48:
						this.RawMax = input.ReadInt32();
						break;
					case 72:
						this.Endianswap = input.ReadBool();
						break;
					default:
						// Any other tag is stored as unknown so it survives a later write. This
						// includes a known field number sent with a different wire type, such as
						// tag 10 for field 1.
						this._unknownFields = UnknownFieldSet.MergeFieldFrom(this._unknownFields, ref input);
						break;
				}
			}
		}
	}
}
