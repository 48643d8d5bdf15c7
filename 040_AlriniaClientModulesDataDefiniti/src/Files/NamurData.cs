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
    public class NamurData
    {
        public string ProcDataId { get; set; }

        public bool Inversion { get; set; }

        public uint ChangeTo { get; set; }

        [XmlElement("GroupSignalId")]
        public uint[] GroupSignalId { get; set; }
    }
}
