using ProtoBuf;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CombinedRuleCT : RuleTypeBaseCT
    {
        public uint NodeType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("RuleLink")]
        public RuleLink[] RuleLink { get; set; }
    }
}
