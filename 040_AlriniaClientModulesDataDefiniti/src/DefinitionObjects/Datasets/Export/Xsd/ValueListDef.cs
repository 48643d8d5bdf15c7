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
    public class ValueListDef
    {
        [XmlElement("ValueList")]
        public ValueListCT[] ValueList { get; set; }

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
    public class ValueListCT
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string DataSource { get; set; }

        [XmlElement("ValueListElement")]
        public ValueListElementCT[] ValueListElement { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ValueListElementCT
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public ushort Enum { get; set; }

        public ushort ControlSystemType { get; set; }

        [XmlIgnore]
        public bool ControlSystemTypeSpecified { get; set; }

        public string RulesetId { get; set; }

        public bool IsProcDataElement { get; set; }

        [XmlIgnore]
        public bool IsProcDataElementSpecified { get; set; }
    }
}
