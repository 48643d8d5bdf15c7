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
    [ProtoInclude(105, typeof(TextDefinition))]
    public class TextDefinitionCT
    {
        [XmlElement("Text")]
        public TextType[] Text { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class TextType
    {
        public string Id { get; set; }

        public string Device { get; set; }

        public string Help { get; set; }

        public string Software { get; set; }
    }
}
