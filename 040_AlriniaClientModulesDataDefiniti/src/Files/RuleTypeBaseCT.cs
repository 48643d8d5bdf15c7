using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using ProtoBuf;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [XmlInclude(typeof(AtomicRuleCT))]
    [XmlInclude(typeof(CombinedRuleCT))]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [ProtoInclude(103, typeof(AtomicRuleCT))]
    [ProtoInclude(104, typeof(CombinedRuleCT))]
    public class RuleTypeBaseCT
    {
        public string Id { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class AtomicRuleCT : RuleTypeBaseCT
    {
        public uint OperandType { get; set; }

        public uint OperandId { get; set; }

        public uint Operator { get; set; }

        public uint ValueType { get; set; }

        public uint Value { get; set; }
    }
}
