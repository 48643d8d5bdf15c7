/*
 * Defines the schema root for a protocol buffers file and one of its messages, CmdDefinition,
 * which holds a command's definition type, byte offset, bit, bit length, inverted flag, numeric
 * flag and numeric value. SimaProcessimageReflection's static constructor turns an embedded Base64
 * descriptor into a FileDescriptor and binds it to six enum types and six message types.
 * CmdDefinition.Descriptor looks its own entry up in that FileDescriptor by index. CmdDefinition
 * writes only fields that differ from their defaults, and CalculateSize, MergeFrom and GetHashCode
 * skip defaults the same way. Parsing dispatches on wire tags and keeps any field it does not
 * recognise in _unknownFields, so that field is written out again on the next serialization.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Alrinia.Automation.Sima2.Fieldbus {

    /// <summary>
    /// Holds the one FileDescriptor shared by every message and enum type listed in its static
    /// constructor; the message classes reach their descriptors through it.
    /// </summary>
    public static class SimaProcessimageReflection {
        #region Descriptor
        /// <summary>
        /// Read-only access to the descriptor built in the static constructor; the runtime runs
        /// that constructor once, before the first access.
        /// </summary>
        public static pbr::FileDescriptor Descriptor {
            get { return descriptor; }
        }
        /// <summary>
        /// Assigned only by the static constructor and never replaced afterwards.
        /// </summary>
        private static pbr::FileDescriptor descriptor;
        
        /// <summary>
        /// Runs once per AppDomain and fills descriptor; its failure would make every later
        /// Descriptor access throw TypeInitializationException.
        /// </summary>
        static SimaProcessimageReflection() {
            // The string pieces are joined and decoded from Base64 into the serialized descriptor
            // bytes; their content must stay in step with the enum and message type lists passed
            // below.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                string.Concat(
                  "ChdzaW1hLXByb2Nlc3NpbWFnZS5wcm90byKrAQoNQ21kRGVmaW5pdGlvbhIq",
                  "Cg5kZWZpbml0aW9uVHlwZRgBIAEoDjISLkNtZERlZmluaXRpb25UeXBlEhIK",
                  "CmJ5dGVvZmZzZXQYAiABKA0SCwoDYml0GAMgASgNEhAKCGludmVydGVkGAQg",
                  "ASgIEhIKCm51bWVyaWNjbWQYBSABKAgSFwoPbnVtZXJpY2NtZHZhbHVlGAYg",
                  "ASgNEg4KBmJpdGxlbhgHIAEoDSK1AQoUQ21kTnVtZXJpY0RlZmluaXRpb24S",
                  "OAoVbnVtZXJpY0RlZmluaXRpb25UeXBlGAEgASgOMhkuQ21kTnVtZXJpY0Rl",
                  "ZmluaXRpb25UeXBlEhIKCmJ5dGVvZmZzZXQYAiABKA0SCwoDYml0GAMgASgN",
                  "Eg4KBmJpdGxlbhgEIAEoDRIOCgZyYXdNaW4YBSABKAUSDgoGcmF3TWF4GAYg",
                  "ASgFEhIKCmVuZGlhbnN3YXAYCSABKAgidwoQSW5kQml0RGVmaW5pdGlvbhIw",
                  "ChFiaXREZWZpbml0aW9uVHlwZRgBIAEoDjIVLkluZEJpdERlZmluaXRpb25U",
                  "eXBlEhIKCmJ5dGVvZmZzZXQYAiABKA0SCwoDYml0GAMgASgNEhAKCGludmVy",
                  "dGVkGAQgASgIIrUBChRJbmROdW1lcmljRGVmaW5pdGlvbhI4ChVudW1lcmlj",
                  "RGVmaW5pdGlvblR5cGUYASABKA4yGS5JbmROdW1lcmljRGVmaW5pdGlvblR5",
                  "cGUSEgoKYnl0ZW9mZnNldBgCIAEoDRILCgNiaXQYAyABKA0SDgoGYml0bGVu",
                  "GAQgASgNEg4KBnJhd01pbhgFIAEoBRIOCgZyYXdNYXgYBiABKAUSEgoKZW5k",
                  "aWFuc3dhcBgJIAEoCCJnChRGaWVsZGRldmljZUNvbW1FbnRyeRITCgtkZXNj",
                  "cmlwdGlvbhgBIAEoCRIZCgJmYxgCIAEoDjINLkZ1bmN0aW9uQ29kZRIPCgdh",
                  "ZGRyZXNzGAMgASgNEg4KBmxlbmd0aBgEIAEoDSLEAgoQRmllbGRkZXZpY2VQ",
                  "cm94eRIMCgRuYW1lGAEgASgJEicKCkRldmljZVR5cGUYAiABKA4yEy5GaWVs",
                  "ZGJ1c0RldmljZVR5cGUSIwoEcmVhZBgDIAMoCzIVLkZpZWxkZGV2aWNlQ29t",
                  "bUVudHJ5EiQKBXdyaXRlGAQgAygLMhUuRmllbGRkZXZpY2VDb21tRW50cnkS",
                  "IAoIY29tbWFuZHMYBSADKAsyDi5DbWREZWZpbml0aW9uEi4KD251bWVyaWND",
                  "b21tYW5kcxgGIAMoCzIVLkNtZE51bWVyaWNEZWZpbml0aW9uEikKDmJpdElu",
                  "ZGljYXRpb25zGAcgAygLMhEuSW5kQml0RGVmaW5pdGlvbhIxChJudW1lcmlj",
                  "SW5kaWNhdGlvbnMYCCADKAsyFS5JbmROdW1lcmljRGVmaW5pdGlvbiraAQoM",
                  "RnVuY3Rpb25Db2RlEg8KC1VuZGVmaW5lZEZjEAASDQoJUmVhZENvaWxzEAES",
                  "FgoSUmVhZERpc2NyZXRlSW5wdXRzEAISGAoUUmVhZEhvbGRpbmdSZWdpc3Rl",
                  "cnMQAxIWChJSZWFkSW5wdXRSZWdpc3RlcnMQBBITCg9Xcml0ZVNpbmdsZUNv",
                  "aWwQBRIXChNXcml0ZVNpbmdsZVJlZ2lzdGVyEAYSFgoSV3JpdGVNdWx0aXBs",
                  "ZUNvaWxzEA8SGgoWV3JpdGVNdWx0aXBsZVJlZ2lzdGVycxAQKoUBChFDbWRE",
                  "ZWZpbml0aW9uVHlwZRIaChZDbWREZWZpbml0aW9uVW5kZWZpbmVkEAASCwoH",
                  "Q21kU3RvcBABEg8KC0NtZFNldHBvaW50EAMSDAoIQ21kQ2xvc2UQBBILCgdD",
                  "bWRPcGVuEAUSCgoGQ21kRXNkEAYSDwoLQ21kRXNkUmVzZXQQBypLChhDbWRO",
                  "dW1lcmljRGVmaW5pdGlvblR5cGUSIQodQ21kTnVtZXJpY0RlZmluaXRpb25V",
                  "bmRlZmluZWQQABIMCghTZXRwb2ludBABKvYBChRJbmRCaXREZWZpbml0aW9u",
                  "VHlwZRIdChlJbmRCaXREZWZpbml0aW9uVW5kZWZpbmVkEAASDAoISW5kRmF1",
                  "bHQQARITCg9JbmRSdW5uaW5nQ2xvc2UQAhISCg5JbmRSdW5uaW5nT3BlbhAD",
                  "EhIKDkluZEVuZHBvc0Nsb3NlEAQSEQoNSW5kRW5kcG9zT3BlbhAFEhIKDklu",
                  "ZE9wTW9kZUxvY2FsEAYSEwoPSW5kT3BNb2RlUmVtb3RlEAcSEQoNSW5kUGhh",
                  "c2VGYXVsdBAIEhMKD0luZFRoZXJtYWxGYXVsdBAJEhAKDEluZEVzZEFjdGl2",
                  "ZRAKKksKGEluZE51bWVyaWNEZWZpbml0aW9uVHlwZRIhCh1JbmROdW1lcmlj",
                  "RGVmaW5pdGlvblVuZGVmaW5lZBAAEgwKCFBvc2l0aW9uEAEq2QIKEkZpZWxk",
                  "YnVzRGV2aWNlVHlwZRINCglVbmRlZmluZWQQABILCgdBdW1hdGljEAESDQoJ",
                  "QXVtYW1hdGljEAISEgoOU2lwb3NfRmxhc2hfMUsQAxISCg5TaXBvc19GbGFz",
                  "aF8ySxAEEg4KCkxpbWl0b3JxdWUQBxIWChJEcmVobW9faW1hdGljX1YwMDMQ",
                  "CBIWChJEcmVobW9faW1hdGljX1YwMDUQCRIMCghBdW1hdGljMhAKEgcKA1NH",
                  "TRALEgcKA0ZRTRAMEgoKBlByb2ZveBAOEgoKBlRpZ3JvbhAPEgkKBVRQRDAx",
                  "EEASCQoFVFBEMDIQQRIJCgVUUEQwMxBCEgkKBVRQRDA0EEMSCQoFVFBEMDUQ",
                  "RBIJCgVUUEQwNhBFEgkKBVRQRDA3EEYSCQoFVFBEMDgQRxIJCgVUUEQwORBI",
                  "EgkKBVRQRDEwEEkSCgoFTWl4ZWQQ/wFCIaoCHkF1bWEuQXV0b21hdGlvbi5T",
                  "aW1hMi5GaWVsZGJ1c2IGcHJvdG8z"));
            // The empty array means the schema imports no other files; the enum types and message
            // infos must be listed in the order the schema declares them, because MessageTypes[n]
            // is resolved by position, and each null means no oneofs, nested enums, extensions or
            // nested types.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
                new pbr::FileDescriptor[] { },
                new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Alrinia.Automation.Sima2.Fieldbus.FunctionCode), typeof(global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinitionType), typeof(global::Alrinia.Automation.Sima2.Fieldbus.CmdNumericDefinitionType), typeof(global::Alrinia.Automation.Sima2.Fieldbus.IndBitDefinitionType), typeof(global::Alrinia.Automation.Sima2.Fieldbus.IndNumericDefinitionType), typeof(global::Alrinia.Automation.Sima2.Fieldbus.FieldbusDeviceType), }, null, new pbr::GeneratedClrTypeInfo[] {
                  new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinition), global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinition.Parser, new[]{ "DefinitionType", "Byteoffset", "Bit", "Inverted", "Numericcmd", "Numericcmdvalue", "Bitlen" }, null, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Automation.Sima2.Fieldbus.CmdNumericDefinition), global::Alrinia.Automation.Sima2.Fieldbus.CmdNumericDefinition.Parser, new[]{ "NumericDefinitionType", "Byteoffset", "Bit", "Bitlen", "RawMin", "RawMax", "Endianswap" }, null, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Automation.Sima2.Fieldbus.IndBitDefinition), global::Alrinia.Automation.Sima2.Fieldbus.IndBitDefinition.Parser, new[]{ "BitDefinitionType", "Byteoffset", "Bit", "Inverted" }, null, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Automation.Sima2.Fieldbus.IndNumericDefinition), global::Alrinia.Automation.Sima2.Fieldbus.IndNumericDefinition.Parser, new[]{ "NumericDefinitionType", "Byteoffset", "Bit", "Bitlen", "RawMin", "RawMax", "Endianswap" }, null, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceCommEntry), global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceCommEntry.Parser, new[]{ "Description", "Fc", "Address", "Length" }, null, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceProxy), global::Alrinia.Automation.Sima2.Fieldbus.FielddeviceProxy.Parser, new[]{ "Name", "DeviceType", "Read", "Write", "Commands", "NumericCommands", "BitIndications", "NumericIndications" }, null, null, null, null)
                }));
        }
        #endregion
        
    }
    #region Messages
    /// <summary>
    /// A flat message of seven scalar fields with no nested messages, so a copy or a merge never
    /// has to reach into child objects.
    /// </summary>
    public sealed class CmdDefinition : pb::IMessage<CmdDefinition>
        , pb::IBufferMessage
    {
      /// <summary>
      /// The factory lambda gives each parse a fresh, all-default instance to fill in.
      /// </summary>
      static readonly pb::MessageParser<CmdDefinition> _parser = new pb::MessageParser<CmdDefinition>(() => new CmdDefinition());
      /// <summary>
      /// Stays null until parsing or merging meets an unrecognised field, which is why every use
      /// below checks for null first.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;
    
      /// <summary>
      /// Entry point for building a CmdDefinition from bytes or streams, for example
      /// Parser.ParseFrom(bytes).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<CmdDefinition> Parser { get { return _parser; } }
    
      /// <summary>
      /// Index 0 ties this class to the first message type in SimaProcessimageReflection's
      /// descriptor; reordering the schema's messages would bind it to the wrong one.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        get { return global::Alrinia.Automation.Sima2.Fieldbus.SimaProcessimageReflection.Descriptor.MessageTypes[0]; }
      }
    
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }
    
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public CmdDefinition() {
      }
    
      /// <summary>
      /// Every field is a value type or an enum, so plain assignment gives an independent copy;
      /// only the unknown-field set needs its own clone so the two messages share nothing.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public CmdDefinition(CmdDefinition other) : this() {
        definitionType_ = other.definitionType_;
        byteoffset_ = other.byteoffset_;
        bit_ = other.bit_;
        inverted_ = other.inverted_;
        numericcmd_ = other.numericcmd_;
        numericcmdvalue_ = other.numericcmdvalue_;
        bitlen_ = other.bitlen_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }
    
      /// <summary>
      /// Returns a deep copy built by the copy constructor, so changing the clone never changes the
      /// original.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public CmdDefinition Clone() {
        return new CmdDefinition(this);
      }
    
      /// <summary>Field number for the "definitionType" field.</summary>
      public const int DefinitionTypeFieldNumber = 1;
      /// <summary>
      /// CmdDefinitionUndefined acts as the "unset" value: writing, sizing, merging and hashing all
      /// skip the field while it holds it.
      /// </summary>
      private global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinitionType definitionType_ = global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinitionType.CmdDefinitionUndefined;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinitionType DefinitionType {
        get { return definitionType_; }
        set {
          definitionType_ = value;
        }
      }
    
      /// <summary>Field number for the "byteoffset" field.</summary>
      public const int ByteoffsetFieldNumber = 2;
      /// <summary>
      /// Zero means not present on the wire, so an offset of 0 and an absent offset cannot be told
      /// apart after a round trip.
      /// </summary>
      private uint byteoffset_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public uint Byteoffset {
        get { return byteoffset_; }
        set {
          byteoffset_ = value;
        }
      }
    
      /// <summary>Field number for the "bit" field.</summary>
      public const int BitFieldNumber = 3;
      /// <summary>
      /// Same rule as Byteoffset: 0 is never written and reads back as 0.
      /// </summary>
      private uint bit_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public uint Bit {
        get { return bit_; }
        set {
          bit_ = value;
        }
      }
    
      /// <summary>Field number for the "inverted" field.</summary>
      public const int InvertedFieldNumber = 4;
      /// <summary>
      /// false is never written; only true costs two bytes on the wire.
      /// </summary>
      private bool inverted_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Inverted {
        get { return inverted_; }
        set {
          inverted_ = value;
        }
      }
    
      /// <summary>Field number for the "numericcmd" field.</summary>
      public const int NumericcmdFieldNumber = 5;
      /// <summary>
      /// Stored independently of Numericcmdvalue; nothing here links the two fields or checks one
      /// against the other.
      /// </summary>
      private bool numericcmd_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Numericcmd {
        get { return numericcmd_; }
        set {
          numericcmd_ = value;
        }
      }
    
      /// <summary>Field number for the "numericcmdvalue" field.</summary>
      public const int NumericcmdvalueFieldNumber = 6;
      /// <summary>
      /// A uint kept as a varint; 0 is not written, so a value of 0 cannot be told apart from an
      /// absent value.
      /// </summary>
      private uint numericcmdvalue_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public uint Numericcmdvalue {
        get { return numericcmdvalue_; }
        set {
          numericcmdvalue_ = value;
        }
      }
    
      /// <summary>Field number for the "bitlen" field.</summary>
      public const int BitlenFieldNumber = 7;
      /// <summary>
      /// Same default rule as the other uint fields; a length of 0 is not written at all.
      /// </summary>
      private uint bitlen_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public uint Bitlen {
        get { return bitlen_; }
        set {
          bitlen_ = value;
        }
      }
    
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        // The as-cast turns an argument that is null or of another type into null, which the typed
        // overload answers with false.
        return Equals(other as CmdDefinition);
      }
    
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(CmdDefinition other) {
        // A null argument is never equal, even to an all-default message.
        if (ReferenceEquals(other, null)) {
          return false;
        }
        // Same reference means equal without comparing any fields.
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Compares the fields one by one and returns false at the first difference; the order of
        // the checks does not change the result.
        if (DefinitionType != other.DefinitionType) return false;
        if (Byteoffset != other.Byteoffset) return false;
        if (Bit != other.Bit) return false;
        if (Inverted != other.Inverted) return false;
        if (Numericcmd != other.Numericcmd) return false;
        if (Numericcmdvalue != other.Numericcmdvalue) return false;
        if (Bitlen != other.Bitlen) return false;
        // The static object.Equals treats two null unknown-field sets as equal, so two messages
        // that never held unknown fields still compare equal.
        return Equals(_unknownFields, other._unknownFields);
      }
    
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        // Starts at 1 and XORs in only non-default fields, so an all-default message with no
        // unknown fields hashes to 1.
        int hash = 1;
        // Skipping default values keeps the hash in line with Equals, because equal messages hold
        // the same non-default fields.
        if (DefinitionType != global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinitionType.CmdDefinitionUndefined) hash ^= DefinitionType.GetHashCode();
        if (Byteoffset != 0) hash ^= Byteoffset.GetHashCode();
        if (Bit != 0) hash ^= Bit.GetHashCode();
        if (Inverted != false) hash ^= Inverted.GetHashCode();
        if (Numericcmd != false) hash ^= Numericcmd.GetHashCode();
        if (Numericcmdvalue != 0) hash ^= Numericcmdvalue.GetHashCode();
        if (Bitlen != 0) hash ^= Bitlen.GetHashCode();
        // Unknown fields take part in the hash just as they do in Equals.
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }
    
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override string ToString() {
        // Renders the message as JSON for logs and debugging; this text is not the wire format.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }
    
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void WriteTo(pb::CodedOutputStream output) {
        // WriteRawMessage hands the work to InternalWriteTo through IBufferMessage, so both ways
        // of writing produce the same bytes.
        output.WriteRawMessage(this);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // Each field is written only when it differs from its default, and always in field-number
        // order from 1 to 7.
        if (DefinitionType != global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinitionType.CmdDefinitionUndefined) {
          // The tag is (field number << 3) | wire type; here 1 << 3 | 0 (varint) gives 8.
          output.WriteRawTag(8);
          output.WriteEnum((int) DefinitionType);
        }
        if (Byteoffset != 0) {
          // Tag 16 is 2 << 3 | 0, field 2 as a varint; the same pattern gives 24, 32, 40, 48 and
          // 56 for fields 3 to 7.
          output.WriteRawTag(16);
          output.WriteUInt32(Byteoffset);
        }
        if (Bit != 0) {
          output.WriteRawTag(24);
          output.WriteUInt32(Bit);
        }
        if (Inverted != false) {
          // A bool goes on the wire as a one-byte varint, 1 for true.
          output.WriteRawTag(32);
          output.WriteBool(Inverted);
        }
        if (Numericcmd != false) {
          output.WriteRawTag(40);
          output.WriteBool(Numericcmd);
        }
        if (Numericcmdvalue != 0) {
          output.WriteRawTag(48);
          output.WriteUInt32(Numericcmdvalue);
        }
        if (Bitlen != 0) {
          output.WriteRawTag(56);
          output.WriteUInt32(Bitlen);
        }
        // Unknown fields kept from an earlier parse are written last, after the known fields.
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }
    
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int CalculateSize() {
        // Must agree byte for byte with InternalWriteTo; each tag counts as 1 byte because every
        // tag here, 8 to 56, is below 128 and fits in one varint byte.
        int size = 0;
        if (DefinitionType != global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinitionType.CmdDefinitionUndefined) {
          size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DefinitionType);
        }
        if (Byteoffset != 0) {
          // For example, Byteoffset = 300 needs a 2-byte varint, so this adds 1 + 2 = 3.
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Byteoffset);
        }
        if (Bit != 0) {
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Bit);
        }
        if (Inverted != false) {
          // 1 tag byte plus 1 value byte; only true reaches this line.
          size += 1 + 1;
        }
        if (Numericcmd != false) {
          size += 1 + 1;
        }
        if (Numericcmdvalue != 0) {
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Numericcmdvalue);
        }
        if (Bitlen != 0) {
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Bitlen);
        }
        // Unknown fields add their own encoded size, so a message read and then written again
        // keeps the same length.
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }
    
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(CmdDefinition other) {
        // Merging from null leaves this message unchanged.
        if (other == null) {
          return;
        }
        // Only non-default values overwrite, so a merge can set a field but can never reset it to
        // its default; use the setters or a new message for that.
        if (other.DefinitionType != global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinitionType.CmdDefinitionUndefined) {
          DefinitionType = other.DefinitionType;
        }
        if (other.Byteoffset != 0) {
          Byteoffset = other.Byteoffset;
        }
        if (other.Bit != 0) {
          Bit = other.Bit;
        }
        if (other.Inverted != false) {
          Inverted = other.Inverted;
        }
        if (other.Numericcmd != false) {
          Numericcmd = other.Numericcmd;
        }
        if (other.Numericcmdvalue != 0) {
          Numericcmdvalue = other.Numericcmdvalue;
        }
        if (other.Bitlen != 0) {
          Bitlen = other.Bitlen;
        }
        // Unknown fields from both messages are combined rather than replaced.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }
    
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        // Parses into this existing instance, so fields missing from the input keep their current
        // values.
        input.ReadRawMessage(this);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        // ReadTag returns 0 at the end of the input or of the current message's length limit,
        // which ends the loop.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            // Any tag not listed falls through to here, including a known field number sent with
            // another wire type (for example tag 10 for field 1), so it is kept as an unknown
            // field.
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 8: {
              // Casting an int to a C# enum does not check the value, so a number outside
              // CmdDefinitionType's named members is stored as it is.
              DefinitionType = (global::Alrinia.Automation.Sima2.Fieldbus.CmdDefinitionType) input.ReadEnum();
              break;
            }
            case 16: {
              // If a field appears twice, the later value wins, because each read simply
              // overwrites the property.
              Byteoffset = input.ReadUInt32();
              break;
            }
            case 24: {
              Bit = input.ReadUInt32();
              break;
            }
            case 32: {
              // Any non-zero varint reads as true.
              Inverted = input.ReadBool();
              break;
            }
            case 40: {
              Numericcmd = input.ReadBool();
              break;
            }
            case 48: {
              Numericcmdvalue = input.ReadUInt32();
              break;
            }
            case 56: {
              Bitlen = input.ReadUInt32();
              break;
            }
          }
        }
      }
    }
    #endregion
}

#endregion
