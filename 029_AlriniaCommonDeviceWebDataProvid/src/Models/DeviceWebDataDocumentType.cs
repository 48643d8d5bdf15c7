namespace Alrinia.Common.DeviceWebData.Provider.Models
{
    /// <summary>
    /// A downloadable document. Version 1 addresses it by Url, version 2 by FileKey.
    /// </summary>
    public class DeviceWebDataDocumentType
    {
        public DeviceWebDataDocumentType(string title, string description, DeviceWebDataDocumentTypeDocType? docType,
            string mimeType, DeviceWebDataLanguageEnum[] languages, string url, string fileKey,
            DeviceWebDataCompanyEnum? company, int? fileSize, string additional)
        {
            Title = title;
            Description = description;
            DocType = docType;
            MimeType = mimeType;
            Languages = languages;
            Url = url;
            FileKey = fileKey;
            Company = company;
            FileSize = fileSize;
            Additional = additional;
        }

        public string Title { get; }
        public string Description { get; }
        public DeviceWebDataDocumentTypeDocType? DocType { get; }
        public string MimeType { get; }
        public DeviceWebDataLanguageEnum[] Languages { get; }
        public string Url { get; }
        public string FileKey { get; }
        public DeviceWebDataCompanyEnum? Company { get; }
        public int? FileSize { get; }
        public string Additional { get; }
    }
}
