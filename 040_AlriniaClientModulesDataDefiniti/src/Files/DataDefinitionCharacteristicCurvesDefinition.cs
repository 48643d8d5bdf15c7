using ProtoBuf;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
    public class CharacteristicCurvesDefinition
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Scale")]
        public CharacteristicCurvesDefinitionScale[] Scale { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class CharacteristicCurvesDefinitionScale
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Type")]
        public CharacteristicCurvesDefinitionScaleType[] Type { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class CharacteristicCurvesDefinitionScaleType
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SpeedStep")]
        public CharacteristicCurvesDefinitionScaleTypeSpeedStep[] SpeedStep { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class CharacteristicCurvesDefinitionScaleTypeSpeedStep
    {

        [System.Xml.Serialization.XmlElementAttribute("TripTrq")]
        public uint[] TripTrq { get; set; }

        public CharacteristicCurvesDefinitionScaleTypeSpeedStepPID PID { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [ProtoContractAttribute(ImplicitFields = ImplicitFields.AllPublic)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class CharacteristicCurvesDefinitionScaleTypeSpeedStepPID
    {
        public uint KP { get; set; }

        public uint KI { get; set; }

        public uint KD { get; set; }
    }
}
