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
    public class LayoutCT
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public uint FrameOffset { get; set; }

        public uint MaxVisibleLines { get; set; }

        public uint OffsetFirstLine { get; set; }

        public uint OffsetNextLine { get; set; }

        public uint NavItem1 { get; set; }

        public uint NavItem2 { get; set; }

        public uint NavItem3 { get; set; }

        public uint NavItem4 { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [ProtoInclude(100, typeof(LayoutDefinitionsLayoutDefinition))]
    public class LayoutDefinitionCT
    {
        [XmlElement("Layout")]
        public LayoutCT[] Layout { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public ushort Number { get; set; }
    }
}
