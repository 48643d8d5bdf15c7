/*
 * Translates a client document kind into the matching provider-model kind, one case per kind with
 * the same name on both sides. Any value without a case maps to null instead of throwing, so the
 * caller gets a nullable result.
 */
namespace Alrinia.Common.DeviceWebData.Provider.V2.Extensions
{
    using Alrinia.Common.DeviceWebData.Provider.Models;
    using Alrinia.Common.DeviceWebData.Provider.V2.Client;

    public static class DocumentTypeDocTypeExtensions
    {
        /// <summary>
        /// Called through a null-conditional by DocumentTypeExtensions, so a document with no kind
        /// and a document with an unmatched kind both end up with a null kind.
        /// </summary>
        public static DeviceWebDataDocumentTypeDocType? Map(this DocumentTypeDocType documentTypeDoc)
        {
            switch (documentTypeDoc)
            {
                case DocumentTypeDocType.TechnicalDatasheet:
                    return DeviceWebDataDocumentTypeDocType.TechnicalDatasheet;

                case DocumentTypeDocType.WiringDiagram:
                    return DeviceWebDataDocumentTypeDocType.WiringDiagram;

                case DocumentTypeDocType.Legend:
                    return DeviceWebDataDocumentTypeDocType.Legend;

                case DocumentTypeDocType.OperatingManual:
                    return DeviceWebDataDocumentTypeDocType.OperatingManual;

                case DocumentTypeDocType.OperatingManualAdditional:
                    return DeviceWebDataDocumentTypeDocType.OperatingManualAdditional;

                case DocumentTypeDocType.InspectionCert:
                    return DeviceWebDataDocumentTypeDocType.InspectionCert;

                case DocumentTypeDocType.Manual:
                    return DeviceWebDataDocumentTypeDocType.Manual;

                case DocumentTypeDocType._3DPDF:
                    return DeviceWebDataDocumentTypeDocType._3DPDF;

                // Catches any enum value not listed above, including an integer cast to the enum.
                // Adding a kind on both sides means adding a case here, or it silently maps to
                // null.
                default:
                    return null;
            }
        }
    }
}
