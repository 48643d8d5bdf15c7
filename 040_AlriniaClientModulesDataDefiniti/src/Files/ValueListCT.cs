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
    public class ValueListCT
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string DataSource { get; set; }

        [XmlElement("ValueListElement")]
        public ValueListElementCT[] ValueListElement { get; set; }
    }
}
