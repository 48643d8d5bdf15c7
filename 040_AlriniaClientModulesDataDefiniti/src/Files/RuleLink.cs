using System.CodeDom.Compiler;
using System.Diagnostics;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using ProtoBuf;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true)]
    [XmlRoot(IsNullable = false)]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class RuleLink
    {
        public bool Negation { get; set; }

        public string RuleId { get; set; }
    }
}
