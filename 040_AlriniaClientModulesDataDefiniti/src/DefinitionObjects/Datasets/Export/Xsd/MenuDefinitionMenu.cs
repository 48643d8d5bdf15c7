namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    public class MenuDefinitionMenu
    {
        [XmlElement("MenuItem")]
        public MenuExportCT[] MenuItem { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlInclude(typeof(MenuHwCT))]
    [XmlInclude(typeof(MenuExportCT))]
    public class MenuBaseCT
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string TextId { get; set; }

        public ushort Type { get; set; }

        public string DataId { get; set; }

        public MenuBaseCTCommand Command { get; set; }

        [XmlElement("Usage")]
        public string[] Usage { get; set; }

        public string RulesetId { get; set; }

        public string ViewObjectInfo { get; set; }

        public ushort ReadAccess { get; set; }

        [XmlIgnore]
        public bool ReadAccessSpecified { get; set; }

        public string FFName { get; set; }

        public string FFRecordObject { get; set; }

        public string FFBlock { get; set; }

        public string FFViewObject { get; set; }

        public string FFStaticDynamic { get; set; }

        public bool EDDOnline { get; set; }

        [XmlIgnore]
        public bool EDDOnlineSpecified { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    public class MenuBaseCTCommand
    {
        public ushort CmdId { get; set; }

        [XmlElement("ProcDataId")]
        public string[] ProcDataId { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MenuHwCT : MenuBaseCT
    {
        public string NextH { get; set; }

        public string NextV { get; set; }

        public string PrevH { get; set; }

        public string PrevV { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MenuExportCT : MenuBaseCT
    {
        [XmlElement("MenuItem")]
        public MenuExportCT[] MenuItem { get; set; }
    }
}
