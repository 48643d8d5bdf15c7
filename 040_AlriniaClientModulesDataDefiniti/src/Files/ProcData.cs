using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using ProtoBuf;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [XmlInclude(typeof(ParameterTypeCT))]
    [XmlInclude(typeof(ProcData))]
    [ProtoContract]
    [ProtoInclude(100, typeof(ParameterTypeCT))]
    [ProtoInclude(101, typeof(ProcData))]
    [ProtoInclude(102, typeof(ChannelType))]
    public class DataObjectBase
    {
        [ProtoMember(5)]
        public ushort Unit { get; set; }

        [ProtoMember(22)]
        public string Id { get; set; }

        [ProtoMember(23)]
        public string ValueMin { get; set; }

        [ProtoMember(24)]
        public string ValueMax { get; set; }

        [ProtoMember(25)]
        public string DefaultValue { get; set; }

        [ProtoMember(26)]
        public ushort ScalFactor { get; set; }

        [ProtoMember(27)]
        public ushort WriteAccess { get; set; }

        [ProtoMember(28)]
        public ushort ReadAccess { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [ProtoContract]
    public class ProcData : DataObjectBase, IFileDataObjectRenlanix
    {
        [ProtoMember(1)]
        public string Name { get; set; }

        [ProtoMember(2)]
        public string Tag { get; set; }

        [ProtoMember(3)]
        public string RefType { get; set; }

        [ProtoMember(4)]
        public ushort Type { get; set; }

        [ProtoMember(7)]
        public bool Tct { get; set; }

        [XmlIgnore]
        public bool TctSpecified { get; set; }

        [ProtoMember(8)]
        public byte ViewTct { get; set; }

        [XmlIgnore]
        public bool ViewTctSpecified { get; set; }

        [ProtoMember(9)]
        public byte PrimaryMemory { get; set; }

        [XmlIgnore]
        public uint StorageLocation { get; set; }

        [XmlIgnore]
        public bool PrimaryMemorySpecified { get; set; }

        [ProtoMember(10)]
        public byte BackupMemory { get; set; }

        [XmlIgnore]
        public bool BackupMemorySpecified { get; set; }

        [ProtoMember(11)]
        public byte OptionFlags { get; set; }

        [XmlIgnore]
        public bool OptionFlagsSpecified { get; set; }

        [ProtoMember(12)]
        public byte Hysteresis { get; set; }

        [XmlIgnore]
        public bool HysteresisSpecified { get; set; }

        [ProtoMember(13)]
        public byte UpdateRate { get; set; }

        [XmlIgnore]
        public bool UpdateRateSpecified { get; set; }
    }
}
