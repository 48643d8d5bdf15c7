using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using ProtoBuf;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [ProtoContract]
    public partial class CombinedRuleCT : RuleTypeBaseCT
    {
        [ProtoMember(1)]
        public string Name { get; set; }

        [ProtoMember(2)]
        public bool XML_fileSpecified { get; set; }

        [ProtoMember(3)]
        public bool XML_file { get; set; }

        [ProtoMember(4)]
        public string CombinationString { get; set; }

        [ProtoMember(5)]
        public RuleLink LeftRule { get; set; }

        [ProtoMember(6)]
        public RuleLink RightRule { get; set; }

        [ProtoMember(7)]
        public AtomicRuleCT[] SubRule { get; set; }
        [ProtoMember(8)]
        public bool HasLeft { get; set; }
    }
}
