/*
 * Translates the schema document-kind enum into the client model's enum, member by member;
 * DocumentTypeExtensions applies it to each document it maps.
 */
using System;
using Schema = Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema;

namespace Alrinia.Common.DeviceWebData.Provider.V1.Extensions
{
    using Client = Alrinia.Common.DeviceWebData.Provider.Models;
    public static class DocumentTypeDocTypeExtensions
    {
        /// <summary>
        /// Eight explicit cases, each returning the same-named client member, so the mapping does
        /// not rely on matching numeric values.
        /// </summary>
        public static Client.DeviceWebDataDocumentTypeDocType Map(this Schema.DocumentTypeDocType documentTypeDoc)
        {
            switch (documentTypeDoc)
            {
                case Schema.DocumentTypeDocType.TechnicalDatasheet:
                    return Client.DeviceWebDataDocumentTypeDocType.TechnicalDatasheet;
                case Schema.DocumentTypeDocType.WiringDiagram:
                    return Client.DeviceWebDataDocumentTypeDocType.WiringDiagram;
                case Schema.DocumentTypeDocType.Legend:
                    return Client.DeviceWebDataDocumentTypeDocType.Legend;
                case Schema.DocumentTypeDocType.OperatingManual:
                    return Client.DeviceWebDataDocumentTypeDocType.OperatingManual;
                case Schema.DocumentTypeDocType.OperatingManualAdditional:
                    return Client.DeviceWebDataDocumentTypeDocType.OperatingManualAdditional;
                case Schema.DocumentTypeDocType.InspectionCert:
                    return Client.DeviceWebDataDocumentTypeDocType.InspectionCert;
                case Schema.DocumentTypeDocType.Manual:
                    return Client.DeviceWebDataDocumentTypeDocType.Manual;
                case Schema.DocumentTypeDocType._3DPDF:
                    return Client.DeviceWebDataDocumentTypeDocType._3DPDF;
                default:
                    // An unmapped value throws ArgumentOutOfRangeException; since
                    // DocumentTypeExtensions calls this inside its Select, one such document makes
                    // mapping the whole array throw.
                    throw new ArgumentOutOfRangeException(nameof(documentTypeDoc), documentTypeDoc, null);
            }
        }
    }
}
