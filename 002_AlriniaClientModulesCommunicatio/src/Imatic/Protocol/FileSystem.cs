/*
 * Models one file-system response whose payload is exactly one of seven sub-responses: data chunk,
 * read, cancel read, repeat chunks, write, write validation or cancel write. All seven share one
 * object slot, tagged by a case enum. The property setters switch that case, and every other
 * member reads it so that only the active payload is touched: copying, equality, hashing, sizing,
 * writing and both merge paths. Bytes come in through MergeFrom(CodedInputStream), which the
 * static Parser drives, and go out through WriteTo; CalculateSize must predict exactly the length
 * WriteTo emits. Fields with unrecognised tags are kept and written back after the payload.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Alrinia.Client.Modules.Communication.Imatic.Protocol {

#region Messages
/// <summary>
/// Sealed message type. Because the seven payload properties share one storage slot, setting any
/// one of them drops whichever branch was active before.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class FileSystemResponse : pb::IMessage<FileSystemResponse> {
  /// <summary>
  /// Shared parser whose factory creates a fresh empty message for each parse, so parsed instances
  /// never share state. It is exposed through Parser.
  /// </summary>
  private static readonly pb::MessageParser<FileSystemResponse> _parser = new pb::MessageParser<FileSystemResponse>(() => new FileSystemResponse());
  /// <summary>
  /// Holds wire fields with tags this type does not recognise. It stays null until the first such
  /// field is read, then WriteTo and CalculateSize include it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<FileSystemResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 selects the third message type declared in the shared file descriptor. It must match
    // that descriptor's declaration order, or reflection would describe a different message.
    get { return global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FileSystemCommonReflection.Descriptor.MessageTypes[2]; }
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
  public FileSystemResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public FileSystemResponse(FileSystemResponse other) : this() {
    // Makes a deep copy of the active branch only, so the copy owns its own sub-message and later
    // edits do not reach the source. When the case is None, nothing is assigned and the copy stays
    // empty.
    switch (other.PayloadCase) {
      case PayloadOneofCase.DataChunk:
        DataChunk = other.DataChunk.Clone();
        break;
      case PayloadOneofCase.ReadFile:
        ReadFile = other.ReadFile.Clone();
        break;
      case PayloadOneofCase.CancelReadFile:
        CancelReadFile = other.CancelReadFile.Clone();
        break;
      case PayloadOneofCase.RepeatChunks:
        RepeatChunks = other.RepeatChunks.Clone();
        break;
      case PayloadOneofCase.WriteFile:
        WriteFile = other.WriteFile.Clone();
        break;
      case PayloadOneofCase.WriteFileValidation:
        WriteFileValidation = other.WriteFileValidation.Clone();
        break;
      case PayloadOneofCase.CancelWriteFile:
        CancelWriteFile = other.CancelWriteFile.Clone();
        break;
    }

    // Unknown fields are cloned too, so the copy re-serialises to the same bytes as the source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public FileSystemResponse Clone() {
    return new FileSystemResponse(this);
  }

  /// <summary>Field number for the "DataChunk" field.</summary>
  public const int DataChunkFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FileDataChunk DataChunk {
    // Returns null unless DataChunk is the active case, so reading an inactive branch never hits a
    // failed cast. The other six getters follow the same pattern.
    get { return payloadCase_ == PayloadOneofCase.DataChunk ? (global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FileDataChunk) payload_ : null; }
    set {
      // Assigning null resets the case to None even if a different branch was active. Assigning a
      // value replaces whatever branch was active before.
      payload_ = value;
      payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.DataChunk;
    }
  }

  /// <summary>Field number for the "ReadFile" field.</summary>
  public const int ReadFileFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileResponse ReadFile {
    get { return payloadCase_ == PayloadOneofCase.ReadFile ? (global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileResponse) payload_ : null; }
    set {
      payload_ = value;
      payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.ReadFile;
    }
  }

  /// <summary>Field number for the "CancelReadFile" field.</summary>
  public const int CancelReadFileFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileCancelResponse CancelReadFile {
    get { return payloadCase_ == PayloadOneofCase.CancelReadFile ? (global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileCancelResponse) payload_ : null; }
    set {
      payload_ = value;
      payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.CancelReadFile;
    }
  }

  /// <summary>Field number for the "RepeatChunks" field.</summary>
  public const int RepeatChunksFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileRepeatChunksResponse RepeatChunks {
    get { return payloadCase_ == PayloadOneofCase.RepeatChunks ? (global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileRepeatChunksResponse) payload_ : null; }
    set {
      payload_ = value;
      payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.RepeatChunks;
    }
  }

  /// <summary>Field number for the "WriteFile" field.</summary>
  public const int WriteFileFieldNumber = 5;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileResponse WriteFile {
    get { return payloadCase_ == PayloadOneofCase.WriteFile ? (global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileResponse) payload_ : null; }
    set {
      payload_ = value;
      payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.WriteFile;
    }
  }

  /// <summary>Field number for the "WriteFileValidation" field.</summary>
  public const int WriteFileValidationFieldNumber = 6;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileValidationResponse WriteFileValidation {
    get { return payloadCase_ == PayloadOneofCase.WriteFileValidation ? (global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileValidationResponse) payload_ : null; }
    set {
      payload_ = value;
      payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.WriteFileValidation;
    }
  }

  /// <summary>Field number for the "CancelWriteFile" field.</summary>
  public const int CancelWriteFileFieldNumber = 7;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileCancelResponse CancelWriteFile {
    get { return payloadCase_ == PayloadOneofCase.CancelWriteFile ? (global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileCancelResponse) payload_ : null; }
    set {
      payload_ = value;
      payloadCase_ = value == null ? PayloadOneofCase.None : PayloadOneofCase.CancelWriteFile;
    }
  }

  /// <summary>
  /// Single storage slot shared by all seven payload properties. When it is set through those
  /// properties, its runtime type matches payloadCase_.
  /// </summary>
  private object payload_;
  /// <summary>Enum of possible cases for the "Payload" oneof.</summary>
  public enum PayloadOneofCase {
    /// <summary>
    /// Each nonzero value equals the field number of its branch; for example, WriteFile = 5 matches
    /// WriteFileFieldNumber. None = 0 means no payload.
    /// </summary>
    None = 0,
    DataChunk = 1,
    ReadFile = 2,
    CancelReadFile = 3,
    RepeatChunks = 4,
    WriteFile = 5,
    WriteFileValidation = 6,
    CancelWriteFile = 7,
  }
  private PayloadOneofCase payloadCase_ = PayloadOneofCase.None;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PayloadOneofCase PayloadCase {
    get { return payloadCase_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void ClearPayload() {
    // Clears both the case and the stored object, so the former payload is no longer referenced
    // and every branch getter returns null.
    payloadCase_ = PayloadOneofCase.None;
    payload_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as FileSystemResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(FileSystemResponse other) {
    // A null argument is never equal. The same instance is always equal, without comparing any
    // fields.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Inactive branches read as null on both sides, so these checks in effect compare only the
    // active payloads by value. A mismatch in which branch is active also fails here, because one
    // side is null and the other is not.
    if (!object.Equals(DataChunk, other.DataChunk)) return false;
    if (!object.Equals(ReadFile, other.ReadFile)) return false;
    if (!object.Equals(CancelReadFile, other.CancelReadFile)) return false;
    if (!object.Equals(RepeatChunks, other.RepeatChunks)) return false;
    if (!object.Equals(WriteFile, other.WriteFile)) return false;
    if (!object.Equals(WriteFileValidation, other.WriteFileValidation)) return false;
    if (!object.Equals(CancelWriteFile, other.CancelWriteFile)) return false;
    // The case comparison still matters when both messages have no payload, or when the payload
    // checks pass for other reasons; it ensures both sides are on the same branch.
    if (PayloadCase != other.PayloadCase) return false;
    // Unknown fields take part in equality, so two messages with equal payloads but different
    // unrecognised fields are not equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Mixes the active payload's hash with the case number. For example, with the WriteFile case
    // the result is 1 ^ WriteFile.GetHashCode() ^ 5, and with no payload it is 1 ^ 0 = 1.
    int hash = 1;
    if (payloadCase_ == PayloadOneofCase.DataChunk) hash ^= DataChunk.GetHashCode();
    if (payloadCase_ == PayloadOneofCase.ReadFile) hash ^= ReadFile.GetHashCode();
    if (payloadCase_ == PayloadOneofCase.CancelReadFile) hash ^= CancelReadFile.GetHashCode();
    if (payloadCase_ == PayloadOneofCase.RepeatChunks) hash ^= RepeatChunks.GetHashCode();
    if (payloadCase_ == PayloadOneofCase.WriteFile) hash ^= WriteFile.GetHashCode();
    if (payloadCase_ == PayloadOneofCase.WriteFileValidation) hash ^= WriteFileValidation.GetHashCode();
    if (payloadCase_ == PayloadOneofCase.CancelWriteFile) hash ^= CancelWriteFile.GetHashCode();
    hash ^= (int) payloadCase_;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Produces a diagnostic JSON-style text of the message for logging and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // At most one of these blocks runs, because payloadCase_ holds a single value. With case None,
    // only unknown fields, if any, are written.
    if (payloadCase_ == PayloadOneofCase.DataChunk) {
      // Tag 10 is field 1 with the length-delimited wire type: (1 << 3) | 2. The later tags follow
      // the same rule, for example 18 = (2 << 3) | 2 and 58 = (7 << 3) | 2. WriteMessage then
      // writes the length prefix and the sub-message body.
      output.WriteRawTag(10);
      output.WriteMessage(DataChunk);
    }
    if (payloadCase_ == PayloadOneofCase.ReadFile) {
      output.WriteRawTag(18);
      output.WriteMessage(ReadFile);
    }
    if (payloadCase_ == PayloadOneofCase.CancelReadFile) {
      output.WriteRawTag(26);
      output.WriteMessage(CancelReadFile);
    }
    if (payloadCase_ == PayloadOneofCase.RepeatChunks) {
      output.WriteRawTag(34);
      output.WriteMessage(RepeatChunks);
    }
    if (payloadCase_ == PayloadOneofCase.WriteFile) {
      output.WriteRawTag(42);
      output.WriteMessage(WriteFile);
    }
    if (payloadCase_ == PayloadOneofCase.WriteFileValidation) {
      output.WriteRawTag(50);
      output.WriteMessage(WriteFileValidation);
    }
    if (payloadCase_ == PayloadOneofCase.CancelWriteFile) {
      output.WriteRawTag(58);
      output.WriteMessage(CancelWriteFile);
    }
    // Unknown fields are written after the payload, so data this type does not understand passes
    // through a read-write round trip unchanged.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (payloadCase_ == PayloadOneofCase.DataChunk) {
      // Counts one byte for the tag, because tags for field numbers 1 to 15 fit in a single varint
      // byte. ComputeMessageSize adds the length prefix plus the sub-message body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DataChunk);
    }
    if (payloadCase_ == PayloadOneofCase.ReadFile) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReadFile);
    }
    if (payloadCase_ == PayloadOneofCase.CancelReadFile) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CancelReadFile);
    }
    if (payloadCase_ == PayloadOneofCase.RepeatChunks) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RepeatChunks);
    }
    if (payloadCase_ == PayloadOneofCase.WriteFile) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(WriteFile);
    }
    if (payloadCase_ == PayloadOneofCase.WriteFileValidation) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(WriteFileValidation);
    }
    if (payloadCase_ == PayloadOneofCase.CancelWriteFile) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CancelWriteFile);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    // This result must equal the byte count WriteTo produces for the same state. Any change to
    // WriteTo needs the same change here.
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(FileSystemResponse other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // If this message already holds the same branch, the two sub-messages are merged field by
    // field. If it holds a different branch, the getter reads null, so a new empty sub-message is
    // assigned first; that replaces the old branch, and then the other message's values are merged
    // in.
    switch (other.PayloadCase) {
      case PayloadOneofCase.DataChunk:
        if (DataChunk == null) {
          DataChunk = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FileDataChunk();
        }
        DataChunk.MergeFrom(other.DataChunk);
        break;
      case PayloadOneofCase.ReadFile:
        if (ReadFile == null) {
          ReadFile = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileResponse();
        }
        ReadFile.MergeFrom(other.ReadFile);
        break;
      case PayloadOneofCase.CancelReadFile:
        if (CancelReadFile == null) {
          CancelReadFile = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileCancelResponse();
        }
        CancelReadFile.MergeFrom(other.CancelReadFile);
        break;
      case PayloadOneofCase.RepeatChunks:
        if (RepeatChunks == null) {
          RepeatChunks = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileRepeatChunksResponse();
        }
        RepeatChunks.MergeFrom(other.RepeatChunks);
        break;
      case PayloadOneofCase.WriteFile:
        if (WriteFile == null) {
          WriteFile = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileResponse();
        }
        WriteFile.MergeFrom(other.WriteFile);
        break;
      case PayloadOneofCase.WriteFileValidation:
        if (WriteFileValidation == null) {
          WriteFileValidation = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileValidationResponse();
        }
        WriteFileValidation.MergeFrom(other.WriteFileValidation);
        break;
      case PayloadOneofCase.CancelWriteFile:
        if (CancelWriteFile == null) {
          CancelWriteFile = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileCancelResponse();
        }
        CancelWriteFile.MergeFrom(other.CancelWriteFile);
        break;
    }

    // Unknown fields from both messages are combined, not replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Fields may appear in any
    // order and may repeat.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below is stored rather than rejected. This includes a known field
          // number arriving with a different wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FileDataChunk subBuilder = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FileDataChunk();
          // When the same field appears again, its content is merged into the value read earlier
          // instead of replacing it. A field from another branch starts from an empty sub-message
          // and takes over the payload.
          if (payloadCase_ == PayloadOneofCase.DataChunk) {
            subBuilder.MergeFrom(DataChunk);
          }
          // Reads the length prefix and then fills subBuilder from exactly that many bytes.
          input.ReadMessage(subBuilder);
          // Assigning through the setter also switches payloadCase_ to this branch.
          DataChunk = subBuilder;
          break;
        }
        case 18: {
          global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileResponse();
          if (payloadCase_ == PayloadOneofCase.ReadFile) {
            subBuilder.MergeFrom(ReadFile);
          }
          input.ReadMessage(subBuilder);
          ReadFile = subBuilder;
          break;
        }
        case 26: {
          global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileCancelResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileCancelResponse();
          if (payloadCase_ == PayloadOneofCase.CancelReadFile) {
            subBuilder.MergeFrom(CancelReadFile);
          }
          input.ReadMessage(subBuilder);
          CancelReadFile = subBuilder;
          break;
        }
        case 34: {
          global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileRepeatChunksResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadFileRepeatChunksResponse();
          if (payloadCase_ == PayloadOneofCase.RepeatChunks) {
            subBuilder.MergeFrom(RepeatChunks);
          }
          input.ReadMessage(subBuilder);
          RepeatChunks = subBuilder;
          break;
        }
        case 42: {
          global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileResponse();
          if (payloadCase_ == PayloadOneofCase.WriteFile) {
            subBuilder.MergeFrom(WriteFile);
          }
          input.ReadMessage(subBuilder);
          WriteFile = subBuilder;
          break;
        }
        case 50: {
          global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileValidationResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileValidationResponse();
          if (payloadCase_ == PayloadOneofCase.WriteFileValidation) {
            subBuilder.MergeFrom(WriteFileValidation);
          }
          input.ReadMessage(subBuilder);
          WriteFileValidation = subBuilder;
          break;
        }
        case 58: {
          global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileCancelResponse subBuilder = new global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteFileCancelResponse();
          if (payloadCase_ == PayloadOneofCase.CancelWriteFile) {
            subBuilder.MergeFrom(CancelWriteFile);
          }
          input.ReadMessage(subBuilder);
          CancelWriteFile = subBuilder;
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
