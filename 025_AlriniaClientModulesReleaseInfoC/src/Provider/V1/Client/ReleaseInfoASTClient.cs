using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.AST.Provider.V1.Client
{
    /// <summary>
    /// Client of the AST release info API. Requests go to BaseUrl with the caller's HttpClient
    /// (which carries token and timeout); any status other than 200 or an unreadable body throws
    /// ApiException.
    /// </summary>
    public class ReleaseInfoASTClient
    {
        private readonly HttpClient _httpClient;

        public string BaseUrl { get; set; }

        public ReleaseInfoASTClient(string baseUrl, HttpClient httpClient)
        {
            BaseUrl = baseUrl;
            _httpClient = httpClient;
        }

        public Task<VersionOverviewDto> GetVersionOverviewAsync(string productClientTag, string language, CancellationToken cancellationToken)
        {
            var url = BuildUrl("api/v1/releaseinfo/" + Uri.EscapeDataString(productClientTag) + "/versions", ("language", language));
            return GetJsonAsync<VersionOverviewDto>(url, cancellationToken);
        }

        public Task<VersionDto> GetVersionAsync(string productClientTag, string versionName, string language, CancellationToken cancellationToken)
        {
            var url = BuildUrl("api/v1/releaseinfo/" + Uri.EscapeDataString(productClientTag) + "/versions/" + Uri.EscapeDataString(versionName), ("language", language));
            return GetJsonAsync<VersionDto>(url, cancellationToken);
        }

        public Task<NotesOverviewDto> GetNotesOverviewAsync(int? versionId, string language, CancellationToken cancellationToken)
        {
            var url = BuildUrl("api/v1/releaseinfo/notes", ("versionId", versionId?.ToString()), ("language", language));
            return GetJsonAsync<NotesOverviewDto>(url, cancellationToken);
        }

        public async Task<FileResponse> DownloadVersionArtefactAsync(int versionId, CancellationToken cancellationToken)
        {
            var url = BuildUrl("api/v1/releaseinfo/versions/" + versionId + "/artefact");
            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            using (var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false))
            {
                var status = (int)response.StatusCode;
                if (status != 200)
                {
                    var responseText = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    throw new ApiException("The HTTP status code of the response was not expected (" + status + ").", status, responseText, GetHeaders(response), null);
                }

                var disposition = response.Content.Headers.ContentDisposition;
                return new FileResponse
                {
                    File = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false),
                    FileDownloadName = (disposition?.FileNameStar ?? disposition?.FileName)?.Trim('"')
                };
            }
        }

        private string BuildUrl(string path, params (string Name, string Value)[] query)
        {
            var urlBuilder = new StringBuilder();
            urlBuilder.Append(BaseUrl != null ? BaseUrl.TrimEnd('/', '\\') : "").Append('/').Append(path);
            var parts = query.Where(q => q.Value != null)
                             .Select(q => Uri.EscapeDataString(q.Name) + "=" + Uri.EscapeDataString(q.Value))
                             .ToArray();
            if (parts.Length > 0)
            {
                urlBuilder.Append('?').Append(string.Join("&", parts));
            }

            return urlBuilder.ToString();
        }

        private async Task<T> GetJsonAsync<T>(string url, CancellationToken cancellationToken)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                using (var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false))
                {
                    var status = (int)response.StatusCode;
                    var responseText = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                    if (status != 200)
                    {
                        throw new ApiException("The HTTP status code of the response was not expected (" + status + ").", status, responseText, GetHeaders(response), null);
                    }

                    try
                    {
                        return JsonConvert.DeserializeObject<T>(responseText);
                    }
                    catch (JsonException exception)
                    {
                        throw new ApiException("Could not deserialize the response body string as " + typeof(T).FullName + ".", status, responseText, GetHeaders(response), exception);
                    }
                }
            }
        }

        private static IReadOnlyDictionary<string, IEnumerable<string>> GetHeaders(HttpResponseMessage response)
        {
            return response.Headers.Concat(response.Content.Headers).ToDictionary(h => h.Key, h => h.Value);
        }
    }
}
