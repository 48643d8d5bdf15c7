using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using ProtoBuf;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [ProtoContract]
    [XmlRoot("ParameterTypeCT")]
    public class ParameterTypeCT : DataObjectBase, IFileDataObjectRenlanix
    {
        [ProtoMember(1)]
        public string Name { get; set; }

        [ProtoMember(2)]
        public string Tag { get; set; }

        [ProtoMember(3)]
        public string RefType { get; set; }

        [ProtoMember(4)]
        public ushort Type { get; set; }

        [ProtoMember(6)]
        public uint ParameterType { get; set; }

        [XmlElement("ConsistencyRule")]
        [ProtoMember(8)]
        public ConsistencyRuleType[] ConsistencyRule { get; set; }

        [ProtoMember(9)]
        public bool Tct { get; set; }

        [XmlIgnore]
        [ProtoMember(10)]
        public bool TctSpecified { get; set; }

        [ProtoMember(11)]
        public byte ViewTct { get; set; }

        [XmlIgnore]
        public bool ViewTctSpecified { get; set; }

        [ProtoMember(12)]
        public bool IsCustomized { get; set; }

        [XmlIgnore]
        [ProtoMember(13)]
        public bool IsCustomizedSpecified { get; set; }

        [ProtoMember(14)]
        public uint StorageLocation { get; set; }

        [XmlIgnore]
        [ProtoMember(15)]
        public bool StorageLocationSpecified { get; set; }

        [ProtoMember(16)]
        public byte PrimaryMemory { get; set; }

        [XmlIgnore]
        public bool PrimaryMemorySpecified { get; set; }

        [ProtoMember(17)]
        public byte BackupMemory { get; set; }

        [XmlIgnore]
        [ProtoMember(18)]
        public bool BackupMemorySpecified { get; set; }

        [ProtoMember(19)]
        public byte OptionFlags { get; set; }

        [XmlIgnore]
        public bool OptionFlagsSpecified { get; set; }

        [ProtoMember(20)]
        public byte Hysteresis { get; set; }

        [XmlIgnore]
        public bool HysteresisSpecified { get; set; }

        [ProtoMember(21)]
        public byte UpdateRate { get; set; }

        [XmlIgnore]
        public bool UpdateRateSpecified { get; set; }
    }
}
