namespace Alrinia.Common.DeviceWebData.Provider.V2.Client
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.9.0.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class Order
    {
        [JsonProperty("no", NullValueHandling = NullValueHandling.Ignore)]
        public string No { get; set; }

        [JsonProperty("company", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public OrderCompany? Company { get; set; }

        [JsonProperty("positions", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<PositionType> Positions { get; set; }

        [JsonProperty("documents", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<DocumentType> Documents { get; set; }

        [JsonProperty("customerData", NullValueHandling = NullValueHandling.Ignore)]
        public CustomerDataType CustomerData { get; set; }

        [JsonProperty("isBSA", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsBSA { get; set; }

        [JsonProperty("bsaText", NullValueHandling = NullValueHandling.Ignore)]
        public string BSAText { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.9.0.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class PositionType
    {
        [JsonProperty("no", NullValueHandling = NullValueHandling.Ignore)]
        public string No { get; set; }

        [JsonProperty("articleNo", NullValueHandling = NullValueHandling.Ignore)]
        public string ArticleNo { get; set; }

        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [JsonProperty("quantity", NullValueHandling = NullValueHandling.Ignore)]
        public string Quantity { get; set; }

        [JsonProperty("weekOfDelivery", NullValueHandling = NullValueHandling.Ignore)]
        public string WeekOfDelivery { get; set; }

        [JsonProperty("serialNumbers", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> SerialNumbers { get; set; }

        [JsonProperty("documents", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<DocumentType> Documents { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.9.0.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class DocumentType
    {
        [JsonProperty("title", NullValueHandling = NullValueHandling.Ignore)]
        public string Title { get; set; }

        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [JsonProperty("docType", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public DocumentTypeDocType? DocType { get; set; }

        [JsonProperty("mimeType", NullValueHandling = NullValueHandling.Ignore)]
        public string MimeType { get; set; }

        [JsonProperty("languages", NullValueHandling = NullValueHandling.Ignore, ItemConverterType = typeof(StringEnumConverter))]
        public ICollection<Languages> Languages { get; set; }

        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public string Url { get; set; }

        [JsonProperty("fileKey", NullValueHandling = NullValueHandling.Ignore)]
        public string FileKey { get; set; }

        [JsonProperty("company", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public DocumentTypeCompany? Company { get; set; }

        [JsonProperty("fileSize", NullValueHandling = NullValueHandling.Ignore)]
        public int? FileSize { get; set; }

        [JsonProperty("additional", NullValueHandling = NullValueHandling.Ignore)]
        public string Additional { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.9.0.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class CustomerDataType
    {
        [JsonProperty("customer", NullValueHandling = NullValueHandling.Ignore)]
        public CustomerType Customer { get; set; }

        [JsonProperty("deliveryAddress", NullValueHandling = NullValueHandling.Ignore)]
        public CustomerType DeliveryAddress { get; set; }

        [JsonProperty("orderDate", NullValueHandling = NullValueHandling.Ignore)]
        public string OrderDate { get; set; }

        [JsonProperty("refNo", NullValueHandling = NullValueHandling.Ignore)]
        public string RefNo { get; set; }

        [JsonProperty("contact", NullValueHandling = NullValueHandling.Ignore)]
        public string Contact { get; set; }

        [JsonProperty("operator", NullValueHandling = NullValueHandling.Ignore)]
        public string Operator { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.9.0.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class CustomerType
    {
        [JsonProperty("no", NullValueHandling = NullValueHandling.Ignore)]
        public string No { get; set; }

        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("street", NullValueHandling = NullValueHandling.Ignore)]
        public string Street { get; set; }

        [JsonProperty("zip", NullValueHandling = NullValueHandling.Ignore)]
        public string Zip { get; set; }

        [JsonProperty("city", NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("country", NullValueHandling = NullValueHandling.Ignore)]
        public string Country { get; set; }
    }

    /// <summary>
    /// A file as the service returns it: the content travels base64-encoded in the JSON body.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.9.0.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class FileContentResult
    {
        [JsonProperty("fileContents", NullValueHandling = NullValueHandling.Ignore)]
        public byte[] FileContents { get; set; }

        [JsonProperty("contentType", NullValueHandling = NullValueHandling.Ignore)]
        public string ContentType { get; set; }

        [JsonProperty("fileDownloadName", NullValueHandling = NullValueHandling.Ignore)]
        public string FileDownloadName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.9.0.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class SerialInfo
    {
        [JsonProperty("serialNo", NullValueHandling = NullValueHandling.Ignore)]
        public string SerialNo { get; set; }

        [JsonProperty("orderNo", NullValueHandling = NullValueHandling.Ignore)]
        public string OrderNo { get; set; }

        [JsonProperty("pos", NullValueHandling = NullValueHandling.Ignore)]
        public string Pos { get; set; }

        [JsonProperty("product", NullValueHandling = NullValueHandling.Ignore)]
        public string Product { get; set; }

        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.9.0.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class OrderNumber
    {
        [JsonProperty("ordnerNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string OrdnerNumber { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.9.0.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class AddCrmCase
    {
        [JsonProperty("title", NullValueHandling = NullValueHandling.Ignore)]
        public string Title { get; set; }

        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }

        [JsonProperty("serials", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Serials { get; set; }

        [JsonProperty("company", NullValueHandling = NullValueHandling.Ignore)]
        public string Company { get; set; }

        [JsonProperty("foreName", NullValueHandling = NullValueHandling.Ignore)]
        public string ForeName { get; set; }

        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("mail", NullValueHandling = NullValueHandling.Ignore)]
        public string Mail { get; set; }

        [JsonProperty("street", NullValueHandling = NullValueHandling.Ignore)]
        public string Street { get; set; }

        [JsonProperty("zip", NullValueHandling = NullValueHandling.Ignore)]
        public string Zip { get; set; }

        [JsonProperty("city", NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("country", NullValueHandling = NullValueHandling.Ignore)]
        public string Country { get; set; }

        [JsonProperty("cloudID", NullValueHandling = NullValueHandling.Ignore)]
        public string CloudID { get; set; }

        [JsonProperty("contactID", NullValueHandling = NullValueHandling.Ignore)]
        public string ContactID { get; set; }

        [JsonProperty("customerID", NullValueHandling = NullValueHandling.Ignore)]
        public string CustomerID { get; set; }
    }
}
