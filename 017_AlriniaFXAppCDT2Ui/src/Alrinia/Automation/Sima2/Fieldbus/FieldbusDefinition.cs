using System.CodeDom.Compiler;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using Diagnostics = global::System.Diagnostics;

namespace Alrinia.Automation.Sima2.Fieldbus {

public sealed class FieldbusDefinition : pb::IMessage<FieldbusDefinition>, pb::IBufferMessage
    {
private static readonly pb::MessageParser<FieldbusDefinition> _parser = new pb::MessageParser<FieldbusDefinition>(() => new FieldbusDefinition());
private pb::UnknownFieldSet _unknownFields;

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public static pb::MessageParser<FieldbusDefinition> Parser => _parser;

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public static pbr::MessageDescriptor Descriptor => global::Alrinia.Automation.Sima2.Fieldbus.SimaFieldbusReflection.Descriptor.MessageTypes[2];

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public FieldbusDefinition() {
}

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public FieldbusDefinition(FieldbusDefinition other) : this() {
proxies_ = other.proxies_.Clone();
topology_ = other.topology_.Clone();
_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
}

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public FieldbusDefinition Clone() {
  return new FieldbusDefinition(this);
}

/// <summary>Field number for the "proxies" field.</summary>
public const int ProxiesFieldNumber = 1;
private static readonly pb::FieldCodec<FielddeviceProxy> _repeated_proxies_codec = pb::FieldCodec.ForMessage(10, FielddeviceProxy.Parser);
private readonly pbc::RepeatedField<FielddeviceProxy> proxies_ = new pbc::RepeatedField<FielddeviceProxy>();

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public pbc::RepeatedField<FielddeviceProxy> Proxies {
  get { return proxies_; }
}

/// <summary>Field number for the "topology" field.</summary>
public const int TopologyFieldNumber = 2;
private static readonly pb::FieldCodec<FieldbusTopology> _repeated_topology_codec = pb::FieldCodec.ForMessage(18, FieldbusTopology.Parser);
private readonly pbc::RepeatedField<FieldbusTopology> topology_ = new pbc::RepeatedField<FieldbusTopology>();

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public pbc::RepeatedField<FieldbusTopology> Topology {
  get { return topology_; }
}

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public override bool Equals(object other) {
  return Equals(other as FieldbusDefinition);
}

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public bool Equals(FieldbusDefinition other) {
  if (ReferenceEquals(other, null)) {
    return false;
  }
  if (ReferenceEquals(other, this)) {
    return true;
  }
  if(!proxies_.Equals(other.proxies_)) return false;
  if(!topology_.Equals(other.topology_)) return false;
  return Equals(_unknownFields, other._unknownFields);
}

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public override int GetHashCode() {
  int hash = 1;
  hash ^= proxies_.GetHashCode();
  hash ^= topology_.GetHashCode();
  if (_unknownFields != null) {
    hash ^= _unknownFields.GetHashCode();
  }
  return hash;
}

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public override string ToString() {
  return pb::JsonFormatter.ToDiagnosticString(this);
}

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public void WriteTo(pb::CodedOutputStream output) {
  output.WriteRawMessage(this);
}

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
  proxies_.WriteTo(ref output, _repeated_proxies_codec);
  topology_.WriteTo(ref output, _repeated_topology_codec);
  if (_unknownFields != null) {
    _unknownFields.WriteTo(ref output);
  }
}

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public int CalculateSize() {
  int size = 0;
  size += proxies_.CalculateSize(_repeated_proxies_codec);
  size += topology_.CalculateSize(_repeated_topology_codec);
  if (_unknownFields != null) {
    size += _unknownFields.CalculateSize();
  }
  return size;
}

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public void MergeFrom(FieldbusDefinition other) {
  if (other == null) {
    return;
  }
  proxies_.Add(other.proxies_);
  topology_.Add(other.topology_);
  _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
}

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
public void MergeFrom(pb::CodedInputStream input) {
  input.ReadRawMessage(this);
}

[Diagnostics.DebuggerNonUserCode]
[GeneratedCode("protoc", null)]
void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          proxies_.AddEntriesFrom(ref input, _repeated_proxies_codec);
          break;
        }
        case 18: {
          topology_.AddEntriesFrom(ref input, _repeated_topology_codec);
          break;
        }
      }
    }
}
    }
}
