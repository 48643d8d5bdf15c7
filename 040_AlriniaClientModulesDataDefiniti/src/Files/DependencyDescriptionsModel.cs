using ProtoBuf;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
    public class DependencyDescriptionsModel
    {
        [System.Xml.Serialization.XmlElementAttribute("DependencyDescription")]
        public DependencyDescriptionModel[] DependencyDescription { get; set; }
    }
}
