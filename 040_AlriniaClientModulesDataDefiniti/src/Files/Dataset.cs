using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using ProtoBuf;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
    public class Dataset
    {
        [ProtoMember(18)]
        public string SchemaVersion { get; set; }

        [ProtoMember(10)]
        public DatasetMode Mode { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [ProtoMember(11)]
        public bool ModeSpecified { get; set; }

        [ProtoMember(12)]
        public string Name { get; set; }

        [ProtoMember(20)]
        public string Timestamp { get; set; }

        [ProtoMember(1)]
        public string Author { get; set; }

        [ProtoMember(21)]
        public string Version { get; set; }

        [ProtoMember(4)]
        public string Description { get; set; }

        [ProtoMember(5)]
        public string DeviceId { get; set; }

        [ProtoMember(6)]
        public string DeviceName { get; set; }

        [ProtoMember(16)]
        public string RequestedFirmwareVersion { get; set; }

        [ProtoMember(14)]
        public ParameterDefinition ParameterDefinition { get; set; }

        [ProtoMember(15)]
        public ProcDataDefinition ProcDataDefinition { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Menu", IsNullable=false)]
        [ProtoMember(9)]
        public MenuDefinitionMenu[] MenuDefinition { get; set; }

        [ProtoMember(13)]
        public NamurDefinition NamurDefinition { get; set; }

        [ProtoMember(19)]
        public TextDefinition TextDefinition { get; set; }

        [ProtoMember(8)]
        public LayoutDefinitions LayoutDefinitions { get; set; }

        [ProtoMember(7)]
        public LanguageConfigs LanguageConfigs { get; set; }

        [ProtoMember(17)]
        public RulesetDefinition RulesetDefinition { get; set; }

        [ProtoMember(3)]
        public CharacteristicCurvesDefinition CharacteristicCurvesDefinition { get; set; }

        [ProtoMember(2)]
        public ChannelDefinitionType ChannelDefinition { get; set; }

        [ProtoMember(22)]
        public DependencyDescriptions DependencyDescriptions { get; set; }
    }
}
