/*
 * Turns a sequence of client document records into an array of provider-model document records,
 * copying each field in order. The nested kind, language list and company go through their own Map
 * extensions only when present.
 */
namespace Alrinia.Common.DeviceWebData.Provider.V2.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    using Alrinia.Common.DeviceWebData.Provider.Models;
    using Alrinia.Common.DeviceWebData.Provider.V2.Client;

    public static class DocumentTypeExtensions
    {
        public static DeviceWebDataDocumentType[] Map(this IEnumerable<DocumentType> documentTypes)
        {
            // Each input yields exactly one output, in the same order. ToArray runs the lazy
            // Select at once, so mapping errors appear here and not later. A null element in the
            // sequence would throw on x.Title.
            return documentTypes
                .Select(x => new DeviceWebDataDocumentType(
                                 x.Title,
                                 x.Description,
                                 x.DocType?.Map(),
                                 x.MimeType,
                                 x.Languages?.Map(),
                                 x.Url,
                                 x.FileKey,
                                 x.Company?.Map(),
                                 x.FileSize,
                                 x.Additional))
                .ToArray();
        }
    }
}
