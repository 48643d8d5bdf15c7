using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using ProtoBuf;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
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
