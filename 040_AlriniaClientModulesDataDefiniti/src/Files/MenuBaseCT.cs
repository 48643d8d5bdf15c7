using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using ProtoBuf;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [XmlInclude(typeof(MenuHwCT))]
    [XmlInclude(typeof(MenuExportCT))]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    [ProtoInclude(101, typeof(MenuHwCT))]
    [ProtoInclude(102, typeof(MenuExportCT))]
    public class MenuBaseCT
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string TextId { get; set; }

        public ushort Type { get; set; }

        public string DataId { get; set; }

        public MenuBaseCTCommand Command { get; set; }

        [XmlElement("Usage")]
        public string[] Usage { get; set; }

        public string RulesetId { get; set; }

        public string ViewObjectInfo { get; set; }

        public ushort ReadAccess { get; set; }

        [XmlIgnore]
        public bool ReadAccessSpecified { get; set; }

        public string FFName { get; set; }

        public string FFRecordObject { get; set; }

        public string FFBlock { get; set; }

        public string FFViewObject { get; set; }

        public string FFStaticDynamic { get; set; }

        public bool EDDOnline { get; set; }

        [XmlIgnore]
        public bool EDDOnlineSpecified { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true)]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class MenuBaseCTCommand
    {
        public ushort CmdId { get; set; }

        [XmlElement("ProcDataId")]
        public string[] ProcDataId { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class MenuHwCT : MenuBaseCT
    {
        public string NextH { get; set; }

        public string NextV { get; set; }

        public string PrevH { get; set; }

        public string PrevV { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [DebuggerStepThrough]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class MenuExportCT : MenuBaseCT
    {
        [XmlElement("MenuItem")]
        public MenuExportCT[] MenuItem { get; set; }
    }
}
