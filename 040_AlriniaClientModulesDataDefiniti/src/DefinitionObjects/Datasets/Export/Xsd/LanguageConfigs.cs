namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class LanguageConfigs
    {
        [XmlElement("LanguageConfig")]
        public LanguageConfig[] LanguageConfig { get; set; }

        [XmlAttribute]
        public string Author { get; set; }

        [XmlAttribute]
        public string Timestamp { get; set; }

        [XmlAttribute]
        public string Version { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LanguageConfig
    {
        public uint Id { get; set; }

        public string Name { get; set; }

        public uint ClientAreaFont { get; set; }

        public uint NonClientAreaFont { get; set; }

        public uint TextDefFileNumber { get; set; }

        public uint LayoutDefFileNumber { get; set; }

        public uint Alignment { get; set; }

        [XmlIgnore]
        public bool AlignmentSpecified { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class LayoutDefinitions
    {
        [XmlElement("LayoutDefinition")]
        public LayoutDefinitionsLayoutDefinition[] LayoutDefinition { get; set; }

        [XmlAttribute]
        public string Author { get; set; }

        [XmlAttribute]
        public string Timestamp { get; set; }

        [XmlAttribute]
        public string Version { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    public class LayoutDefinitionsLayoutDefinition : LayoutDefinitionCT
    {
    }
}
