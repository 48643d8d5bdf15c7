namespace Alrinia.Common.DeviceWebData.Provider.V2.Client
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Newtonsoft.Json;

    /// <summary>
    /// Shared request handling of the version 2 service clients: builds the URL from BaseUrl,
    /// sends with the caller's HttpClient, and turns any non-200 answer or unreadable body into
    /// ApiException.
    /// </summary>
    public abstract class DeviceWebDataClientBase
    {
        private readonly HttpClient _httpClient;

        /// <summary>
        /// Address of the version 2 device web data service that new clients start with.
        /// </summary>
        public static string DefaultBaseUrl { get; set; } = "https://devicedata.example/DeviceApp/api/v2";

        protected DeviceWebDataClientBase(HttpClient httpClient)
        {
            BaseUrl = DefaultBaseUrl;
            _httpClient = httpClient;
        }

        public string BaseUrl { get; set; }

        protected string BuildUrl(string path, params (string Name, string Value)[] query)
        {
            var urlBuilder = new StringBuilder();
            urlBuilder.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append('/').Append(path);
            var parts = query.Where(q => q.Value != null)
                             .Select(q => Uri.EscapeDataString(q.Name) + "=" + Uri.EscapeDataString(q.Value))
                             .ToArray();
            if (parts.Length > 0)
            {
                urlBuilder.Append('?').Append(string.Join("&", parts));
            }

            return urlBuilder.ToString();
        }

        protected async Task<T> SendAsync<T>(HttpMethod method, string url, object body, CancellationToken cancellationToken)
        {
            using (var request = new HttpRequestMessage(method, url))
            {
                if (body != null)
                {
                    request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                }

                request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                using (var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false))
                {
                    var headers = response.Headers.Concat(response.Content.Headers)
                                          .ToDictionary(h => h.Key, h => h.Value);
                    var status = (int)response.StatusCode;
                    var responseText = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                    if (status != 200)
                    {
                        throw new ApiException("The HTTP status code of the response was not expected (" + status + ").", status, responseText, headers, null);
                    }

                    try
                    {
                        return JsonConvert.DeserializeObject<T>(responseText);
                    }
                    catch (JsonException exception)
                    {
                        var message = "Could not deserialize the response body string as " + typeof(T).FullName + ".";
                        throw new ApiException(message, status, responseText, headers, exception);
                    }
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class AvailableDocsClient : DeviceWebDataClientBase
    {
        public AvailableDocsClient(HttpClient httpClient) : base(httpClient) { }

        public Task<Order> GetAvailableDocsAsync(string number, string type, string lang, string version, CancellationToken cancellationToken)
        {
            var url = BuildUrl("AvailableDocs", ("number", number), ("type", type), ("lang", lang), ("version", version));
            return SendAsync<Order>(HttpMethod.Get, url, null, cancellationToken);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class CheckOrderNumberClient : DeviceWebDataClientBase
    {
        public CheckOrderNumberClient(HttpClient httpClient) : base(httpClient) { }

        public Task<bool> GetCheckOrderNumberAsync(string number, string type, CancellationToken cancellationToken)
        {
            var url = BuildUrl("CheckOrderNumber", ("number", number), ("type", type));
            return SendAsync<bool>(HttpMethod.Get, url, null, cancellationToken);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class FileClient : DeviceWebDataClientBase
    {
        public FileClient(HttpClient httpClient) : base(httpClient) { }

        public Task<FileContentResult> GetFileAsync(string fileKey, CancellationToken cancellationToken)
        {
            var url = BuildUrl("File", ("fileKey", fileKey));
            return SendAsync<FileContentResult>(HttpMethod.Get, url, null, cancellationToken);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class SerialInfoClient : DeviceWebDataClientBase
    {
        public SerialInfoClient(HttpClient httpClient) : base(httpClient) { }

        public Task<SerialInfo> GetSerialInfoAsync(string serialNumber, CancellationToken cancellationToken)
        {
            var url = BuildUrl("SerialInfo", ("serialNumber", serialNumber));
            return SendAsync<SerialInfo>(HttpMethod.Get, url, null, cancellationToken);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class CrmOpenCaseClient : DeviceWebDataClientBase
    {
        public CrmOpenCaseClient(HttpClient httpClient) : base(httpClient) { }

        public Task<string> PostCrmOpenCaseAsync(AddCrmCase body, CancellationToken cancellationToken)
        {
            var url = BuildUrl("CrmOpenCase");
            return SendAsync<string>(HttpMethod.Post, url, body, cancellationToken);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class OrderNumberClient : DeviceWebDataClientBase
    {
        public OrderNumberClient(HttpClient httpClient) : base(httpClient) { }

        public Task<OrderNumber> GetOrderNumberAsync(string serialNumber, CancellationToken cancellationToken)
        {
            var url = BuildUrl("OrderNumber", ("serialNumber", serialNumber));
            return SendAsync<OrderNumber>(HttpMethod.Get, url, null, cancellationToken);
        }
    }
}
