using ProtoBuf;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
    public class NamurDefinition
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("GroupSignal", IsNullable=false)]
        public NamurDefinitionGroupSignal[] GroupSignalMapping { get; set; }

        public string Identifier { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("NamurData")]
        public NamurData[] NamurData { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class NamurDefinitionGroupSignal
    {
        
        public uint GroupSignalId
        {
            get;
            set;
        }
        
        public string ProcDataId
        {
            get;
            set;
        }
    }
}
