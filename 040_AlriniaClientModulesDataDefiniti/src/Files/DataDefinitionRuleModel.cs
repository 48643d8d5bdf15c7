using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using ProtoBuf;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable = false)]
    public class SetterModel
    {
        [System.Xml.Serialization.XmlElementAttribute("Value")]
        public string[] Value { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SetterType Type { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable = false)]
    public class ConditionModel
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ConditionProperty Property { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable = false)]
    public class TriggerModel
    {
        [System.Xml.Serialization.XmlElementAttribute("Condition")]
        public ConditionModel[] Condition { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Setter")]
        public SetterModel[] Setter { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TriggerType Type { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable = false)]
    public class DependencyDescriptionModel
    {
        [System.Xml.Serialization.XmlElementAttribute("Trigger")]
        public TriggerModel[] Trigger { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("DependentObject")]
        public DependentObjectModel[] DependentObject { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id { get; set; }
    }
}
