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
    public class LanguageConfig
    {
        public uint Id { get; set; }

        public string Name { get; set; }

        public uint ClientAreaFont { get; set; }

        public uint NonClientAreaFont { get; set; }

        public uint TextDefFileNumber { get; set; }

        public uint LayoutDefFileNumber { get; set; }

        public uint Alignment { get; set; }

        [XmlIgnore]
        public bool AlignmentSpecified { get; set; }
    }
}
