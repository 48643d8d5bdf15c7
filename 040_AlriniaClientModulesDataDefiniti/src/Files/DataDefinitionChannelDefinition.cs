using ProtoBuf;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("ChannelDefinition", IsNullable=false)]
    public class ChannelDefinitionType
    {
        [System.Xml.Serialization.XmlElementAttribute("ValueList")]
        public ValueListCT[] ValueList { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Channel")]
        public ChannelType[] Channel { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [ProtoContractAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Channel", IsNullable=false)]
    public class ChannelType : DataObjectBase, Definitions.IFileDataObjectRenlanix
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TctSpecified { get; set; }

        [ProtoMember(8)]
        public byte ViewTct { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViewTctSpecified { get; set; }

        [ProtoMember(9)]
        public byte PrimaryMemory { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public uint StorageLocation { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrimaryMemorySpecified { get; set; }
        
        uint _parameterType;
        [ProtoMember(10)]
        public byte BackupMemory { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackupMemorySpecified { get; set; }

        [ProtoMember(11)]
        public byte OptionFlags { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OptionFlagsSpecified { get; set; }

        [ProtoMember(12)]
        public byte Hysteresis { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HysteresisSpecified { get; set; }

        [ProtoMember(13)]
        public byte UpdateRate { get; set; }
    }
}
