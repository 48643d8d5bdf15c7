/*
 * Converts an array of service schema document entries into client document objects one to one, in
 * the same order, with doc type, languages and company mapped by their own Map extensions.
 */
using System.Linq;
using Schema = Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema;


namespace Alrinia.Common.DeviceWebData.Provider.V1.Extensions
{
    using Client = Alrinia.Common.DeviceWebData.Provider.Models;
    public static class DocumentTypeExtensions
    {
        public static Client.DeviceWebDataDocumentType[] Map(this Schema.DocumentType[] documentTypes)
        {
            // Null Languages stays null, the file size is passed only when FileSizeSpecified is
            // set and is null otherwise, and the seventh argument is always null.
            return documentTypes.Select(x => new Client.DeviceWebDataDocumentType(
                x.Title,
                x.Description,
                x.DocType.Map(),
                x.MimeType,
                x.Languages?.Map(),
                x.Url,
                null,
                x.Company.Map(),
                (x.FileSizeSpecified) ? ((int) x.FileSize) : null,
                x.Additional
                ))
                .ToArray();
        }
    }
}
