namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    public class DependencyDescription
    {
        [XmlElement("Trigger")]
        public DependencyDescriptionTrigger[] Trigger { get; set; }

        [XmlElement("DependentObject")]
        public DependencyDescriptionDependentObject[] DependentObject { get; set; }

        [XmlAttribute]
        public string Id { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    public class DependencyDescriptionTrigger
    {
        [XmlElement("Condition")]
        public DependencyDescriptionTriggerCondition[] Condition { get; set; }

        [XmlElement("Setter")]
        public DependencyDescriptionTriggerSetter[] Setter { get; set; }

        [XmlAttribute]
        public TriggerType Type { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    public class DependencyDescriptionTriggerCondition
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public ConditionProperty Property { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    public class DependencyDescriptionTriggerSetter
    {
        [XmlElement("Value")]
        public string[] Value { get; set; }

        [XmlAttribute]
        public SetterType Type { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    public class DependencyDescriptionDependentObject
    {
        [XmlAttribute]
        public string Id { get; set; }
    }
}
