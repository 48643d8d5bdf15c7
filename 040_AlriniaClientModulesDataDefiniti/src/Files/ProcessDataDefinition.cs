using ProtoBuf;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
    public class ProcDataList
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Author
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProcData")]
        public ProcData[] ProcData
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Timestamp
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version
        {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
    public class ProcDataDefinition
    {
        [System.Xml.Serialization.XmlElementAttribute("ValueList")]
        public ValueListCT[] ValueList
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProcData")]
        public ProcData[] ProcData
        {
            get;
            set;
        }
    }
}
