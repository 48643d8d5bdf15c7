namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class CharacteristicCurvesDefinition
    {
        [XmlElement("Scale")]
        public CharacteristicCurvesDefinitionScale[] Scale { get; set; }

        [XmlAttribute]
        public string Version { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    public class CharacteristicCurvesDefinitionScale
    {
        [XmlElement("Type")]
        public CharacteristicCurvesDefinitionScaleType[] Type { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    public class CharacteristicCurvesDefinitionScaleType
    {
        [XmlElement("SpeedStep")]
        public CharacteristicCurvesDefinitionScaleTypeSpeedStep[] SpeedStep { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    public class CharacteristicCurvesDefinitionScaleTypeSpeedStep
    {
        [XmlElement("TripTrq")]
        public uint[] TripTrq { get; set; }

        public CharacteristicCurvesDefinitionScaleTypeSpeedStepPID PID { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    public class CharacteristicCurvesDefinitionScaleTypeSpeedStepPID
    {
        public uint KP { get; set; }

        public uint KI { get; set; }

        public uint KD { get; set; }
    }
}
