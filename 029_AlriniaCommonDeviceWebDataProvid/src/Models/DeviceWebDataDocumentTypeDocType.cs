namespace Alrinia.Common.DeviceWebData.Provider.Models
{
    /// <summary>
    /// Kind of a document in the documentation service.
    /// </summary>
    public enum DeviceWebDataDocumentTypeDocType
    {
        TechnicalDatasheet,
        WiringDiagram,
        Legend,
        OperatingManual,
        OperatingManualAdditional,
        InspectionCert,
        Manual,
        _3DPDF
    }
}
