namespace Alrinia.Client.Modules.Cloud.Common.Logic.Provider.V2.Client
{
    using System = global::System;

    /// <summary>
    /// The request/response round trip shared by the operations in
    /// CloudClientV2Generated.Operations.cs: the same URL building, headers and status handling
    /// as the fully written operations beside it.
    /// </summary>
    public partial class CloudClientV2Generated
    {
        /// <summary>
        /// Builds "_baseUrl + route" plus a query of every non-null value (formatted with
        /// ConvertToString, invariant culture, escaped), sends it and reads the answer. Any 2xx
        /// status is success: with readBody the body is deserialized as T and a null body throws
        /// ApiException; without it default(T) is returned. Every other status throws
        /// ApiException carrying the status, the response text and the headers; errorReader may
        /// turn a status into a typed ApiException first.
        /// </summary>
        private async global::System.Threading.Tasks.Task<T> SendRequestAsync<T>(string method, string route, (string Name, object Value)[] query, global::System.Net.Http.HttpContent content, bool readBody, global::System.Threading.CancellationToken cancellationToken, global::System.Func<int, global::System.Net.Http.HttpResponseMessage, global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>, global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException>> errorReader = null)
        {
            var client_ = _httpClient;
            using (var request_ = new global::System.Net.Http.HttpRequestMessage())
            {
                if (content != null)
                    request_.Content = content;
                request_.Method = new global::System.Net.Http.HttpMethod(method);
                request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new global::System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                urlBuilder_.Append(route);
                if (query != null && query.Length > 0)
                {
                    urlBuilder_.Append('?');
                    foreach (var (name, value) in query)
                    {
                        // A null value leaves the parameter out, so the server applies its default.
                        if (value != null)
                            urlBuilder_.Append(global::System.Uri.EscapeDataString(name)).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(value, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the last '&', or the '?' itself when every value was null.
                    urlBuilder_.Length--;
                }

                request_.RequestUri = new global::System.Uri(urlBuilder_.ToString(), global::System.UriKind.RelativeOrAbsolute);

                var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    var status_ = (int)response_.StatusCode;
                    if (status_ >= 200 && status_ < 300)
                    {
                        if (!readBody)
                            return default(T);
                        var objectResponse_ = await ReadObjectResponseAsync<T>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }

                    if (errorReader != null)
                    {
                        var typedException_ = await errorReader(status_, response_, headers_).ConfigureAwait(false);
                        if (typedException_ != null)
                            throw typedException_;
                    }

                    var responseText_ = response_.Content == null ? null : await ReadAsStringAsync(response_.Content, cancellationToken).ConfigureAwait(false);
                    throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException(GetStatusMessage(status_), status_, responseText_, headers_, null);
                }
                finally
                {
                    response_.Dispose();
                }
            }
        }

        /// <summary>
        /// Reads an error body as TError: ApiException&lt;TError&gt; with it, or the untyped
        /// ApiException with the raw text when the body is null.
        /// </summary>
        private async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException> ReadTypedErrorAsync<TError>(string message, int status, global::System.Net.Http.HttpResponseMessage response, global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>> headers, global::System.Threading.CancellationToken cancellationToken)
        {
            var objectResponse_ = await ReadObjectResponseAsync<TError>(response, headers, cancellationToken).ConfigureAwait(false);
            if (objectResponse_.Object == null)
            {
                return new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status, objectResponse_.Text, headers, null);
            }
            return new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<TError>(message, status, objectResponse_.Text, headers, objectResponse_.Object, null);
        }

        /// <summary>
        /// Sends a GET whose answer is a file: on 200/206 the body stream is handed over in a
        /// FileResponse that owns the response; every other status throws ApiException.
        /// </summary>
        private async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.FileResponse> SendFileRequestAsync(string route, global::System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            using (var request_ = new global::System.Net.Http.HttpRequestMessage())
            {
                request_.Method = new global::System.Net.Http.HttpMethod("GET");
                request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/octet-stream"));
                var url_ = (string.IsNullOrEmpty(_baseUrl) ? "" : _baseUrl) + route;
                request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                var disposeResponse_ = true;
                try
                {
                    var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    var status_ = (int)response_.StatusCode;
                    if (status_ == 200 || status_ == 206)
                    {
                        var responseStream_ = response_.Content == null ? global::System.IO.Stream.Null : await ReadAsStreamAsync(response_.Content, cancellationToken).ConfigureAwait(false);
                        var fileResponse_ = new global::Alrinia.Common.Cloud.Provider.DataContracts.FileResponse(status_, headers_, responseStream_, null, response_);
                        // The FileResponse now owns the response and disposes it with the stream.
                        disposeResponse_ = false;
                        return fileResponse_;
                    }

                    var responseText_ = response_.Content == null ? null : await ReadAsStringAsync(response_.Content, cancellationToken).ConfigureAwait(false);
                    throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException(GetStatusMessage(status_), status_, responseText_, headers_, null);
                }
                finally
                {
                    if (disposeResponse_)
                        response_.Dispose();
                }
            }
        }

        /// <summary>Serializes a body as JSON with the client's settings.</summary>
        private global::System.Net.Http.HttpContent CreateJsonContent(object body)
        {
            var content_ = new global::System.Net.Http.StringContent(global::Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings));
            content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
            return content_;
        }

        /// <summary>
        /// Builds a multipart/form-data body with one file part (named partName, file name
        /// defaulting to partName) and, when given, one JSON part. A null file throws before any
        /// request is sent. contentRange, when given, is sent as the Content-Range header of the
        /// body (resumable uploads).
        /// </summary>
        private global::System.Net.Http.HttpContent CreateMultipartContent(string partName, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter file, string jsonPartName = null, object jsonPart = null, string contentRange = null)
        {
            if (file == null)
                throw new global::System.ArgumentNullException(partName);

            var boundary_ = global::System.Guid.NewGuid().ToString();
            var content_ = new global::System.Net.Http.MultipartFormDataContent(boundary_);
            content_.Headers.Remove("Content-Type");
            content_.Headers.TryAddWithoutValidation("Content-Type", "multipart/form-data; boundary=" + boundary_);

            if (jsonPartName != null && jsonPart != null)
            {
                content_.Add(new global::System.Net.Http.StringContent(global::Newtonsoft.Json.JsonConvert.SerializeObject(jsonPart, JsonSerializerSettings)), jsonPartName);
            }

            var content_file_ = new global::System.Net.Http.StreamContent(file.Data);
            if (!string.IsNullOrEmpty(file.ContentType))
                content_file_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse(file.ContentType);
            content_.Add(content_file_, partName, file.FileName ?? partName);

            if (contentRange != null)
                content_.Headers.TryAddWithoutValidation("Content-Range", contentRange);
            return content_;
        }

        /// <summary>
        /// One route segment: the value formatted with the invariant culture and escaped, so a '/'
        /// or '?' inside it cannot change the path.
        /// </summary>
        private string Segment(object value)
        {
            return global::System.Uri.EscapeDataString(ConvertToString(value, global::System.Globalization.CultureInfo.InvariantCulture));
        }

        private static string GetStatusMessage(int status)
        {
            switch (status)
            {
                case 400: return "Bad param";
                case 401: return "Unauthorized";
                case 403: return "Forbidden";
                case 404: return "Not found";
                case 406: return "Not acceptable";
                case 409: return "Conflict";
                case 412: return "Precondition failed";
                case 500: return "Internal server error";
                default: return "The HTTP status code of the response was not expected (" + status + ").";
            }
        }
    }
}
