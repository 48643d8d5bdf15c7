namespace Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [XmlTypeAttribute(AnonymousType = true)]
    public enum DocumentTypeDocType
    {
        TechnicalDatasheet,
        WiringDiagram,
        Legend,
        OperatingManual,
        OperatingManualAdditional,
        InspectionCert,
        Manual,
        [XmlEnumAttribute("3DPDF")]
        _3DPDF
    }
}
