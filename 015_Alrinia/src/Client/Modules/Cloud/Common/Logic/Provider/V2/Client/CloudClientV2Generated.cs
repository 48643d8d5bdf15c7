/*
 * Lists and uploads device snapshots over HTTP and turns each response into a typed result or an
 * exception. Each request method builds a URL from _baseUrl plus devices/{deviceId}/snapshots and
 * sends it through the shared _httpClient field. It then merges the response and content headers
 * into one dictionary and branches on the numeric status code. A 200 body is deserialized and
 * returned, each listed error code throws ApiException<T> carrying that code's own body type, and
 * any other code throws a plain ApiException with the raw text. The overloads without a token
 * forward with CancellationToken.None.
 */
namespace Alrinia.Client.Modules.Cloud.Common.Logic.Provider.V2.Client
{
using System = global::System;

public partial class CloudClientV2Generated : global::Alrinia.Common.Cloud.Provider.DataContracts.ICloudClientV2Generated
{
    /// <summary>
    /// Fetches the snapshot collection for one device with a GET, and returns it only on status
    /// 200; every other outcome ends in an exception. The token is passed both to SendAsync and to
    /// the body reads, so cancelling stops either the send or the deserialization.
    /// </summary>
    public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>> GetGetsnapshotsAsync(string deviceId, global::System.Threading.CancellationToken cancellationToken)
    {
        // deviceId is the only required input and becomes a path segment, so a null is rejected
        // before any request object is built.
        if (deviceId == null)
            throw new global::System.ArgumentNullException("deviceId");

        // The shared client is borrowed for this call. Because disposeClient_ starts false and is
        // never set here, the outer finally leaves the client open for later calls.
        var client_ = _httpClient;
        var disposeClient_ = false;
        try
        {
            // The request message is disposed when this block exits, which happens after the
            // response has been read or an exception has been thrown.
            using (var request_ = new global::System.Net.Http.HttpRequestMessage())
            {
                // Only JSON is accepted, which matches the JSON-shaped types that
                // ReadObjectResponseAsync reads for both success and error bodies.
                request_.Method = new global::System.Net.Http.HttpMethod("GET");
                request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                var urlBuilder_ = new global::System.Text.StringBuilder();
                // With an empty _baseUrl the URL stays relative and HttpClient resolves it against
                // its BaseAddress. A non-empty _baseUrl is joined directly, so it needs a trailing
                // '/'; a base ending in "api" would otherwise produce "apidevices/".
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                urlBuilder_.Append("devices/");
                // The id is escaped as a single path segment, so reserved characters cannot split
                // the path. For example, if ConvertToString yields "dev 1/x", the segment becomes
                // dev%201%2Fx.
                urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(deviceId, global::System.Globalization.CultureInfo.InvariantCulture)));
                urlBuilder_.Append("/snapshots");

                var url_ = urlBuilder_.ToString();
                // RelativeOrAbsolute accepts both the absolute form built from a full _baseUrl and
                // the relative form used when _baseUrl is empty.
                request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                // ResponseHeadersRead returns as soon as the headers arrive and leaves the body on
                // the connection. The response must therefore stay undisposed until
                // ReadObjectResponseAsync or ReadAsStringAsync has consumed it.
                var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                // The flag stays true on every path shown, so the finally block always disposes
                // the response, including when one of the status branches throws.
                var disposeResponse_ = true;
                try
                {
                    // The headers are gathered into one dictionary so that every ApiException can
                    // carry them. The dictionary uses the default case-sensitive string comparer.
                    var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    // Content headers are copied after the response headers, so if both sets hold
                    // the same key, the content header's value replaces the earlier one through
                    // the indexer.
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    // The status code is cast to int so that any code, including ones
                    // HttpStatusCode has no name for, reaches the final else branch unchanged.
                    var status_ = (int)response_.StatusCode;
                    if (status_ == 200)
                    {
                        // A JSON array body becomes the returned collection. An empty array [] is
                        // not null, so it is returned as an empty collection rather than raising
                        // an error.
                        var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        // A body that deserializes to null, such as the literal null, is treated
                        // as a protocol error. The raw text and headers go into the exception for
                        // diagnosis.
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    if (status_ == 400)
                    {
                        // For 400 the body is read as Response55 and thrown inside
                        // ApiException<Response55>, so callers can catch that generic type to
                        // inspect the server's error payload.
                        var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response55>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        // The typed exception carries the raw text, the headers and the parsed
                        // object. The 401, 403, 404 and 500 branches below follow the same
                        // pattern, each with its own payload type.
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response55>("Bad Param", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 401)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response7>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response7>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 403)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response8>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response8>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 404)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response56>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response56>("Not Found", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 500)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response5>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response5>("Internal server error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    {
                        // Any code not listed above, including other 2xx codes such as 201 or 204,
                        // ends here. The body is read as plain text only when Content is present,
                        // and the code is embedded in the message.
                        var responseText_ = (response_.Content == null) ? null : await ReadAsStringAsync(response_.Content, cancellationToken).ConfigureAwait(false);
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                    }
                }
                finally
                {
                    // Disposing here releases the connection on every exit, whether the method
                    // returned data or threw.
                    if (disposeResponse_)
                        response_.Dispose();
                }
            }
        }
        finally
        {
            // This is the counterpart to disposeClient_. With the flag false, the shared client
            // survives the call.
            if (disposeClient_)
                client_.Dispose();
        }
    }

    /// <returns>Success</returns>
    /// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
    public virtual System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PostAddsnapshotAsync(string deviceId, string fileName, string lang, bool? resumable, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter snapshot)
    {
        // This overload cannot be cancelled, because it passes CancellationToken.None to the full
        // overload.
        return PostAddsnapshotAsync(deviceId, fileName, lang, resumable, snapshot, global::System.Threading.CancellationToken.None);
    }

    /// <returns>Success</returns>
    /// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
    public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PostAddsnapshotAsync(string deviceId, string fileName, string lang, bool? resumable, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter snapshot, global::System.Threading.CancellationToken cancellationToken)
    {
        // deviceId and fileName are both required because each one always ends up in the URL. They
        // are checked before the multipart body is built.
        if (deviceId == null)
            throw new global::System.ArgumentNullException("deviceId");

        if (fileName == null)
            throw new global::System.ArgumentNullException("fileName");

        var client_ = _httpClient;
        var disposeClient_ = false;
        try
        {
            using (var request_ = new global::System.Net.Http.HttpRequestMessage())
            {
                // A fresh GUID serves as the multipart boundary, so it is very unlikely to appear
                // inside the uploaded file's bytes.
                var boundary = global::System.Guid.NewGuid().ToString();
                var content_ = new global::System.Net.Http.MultipartFormDataContent(boundary);
            // The Content-Type header set by the MultipartFormDataContent constructor is replaced
            // with one built by hand. TryAddWithoutValidation writes the boundary exactly as
            // given, without the quotes the constructor puts around it.
            content_.Headers.Remove("Content-Type");
            content_.Headers.TryAddWithoutValidation("Content-Type", "multipart/form-data; boundary=" + boundary);
                // The snapshot file is required. A null is only detected here, after content_ has
                // been created, and it throws before any request is sent.
                if (snapshot == null)
                    throw new global::System.ArgumentNullException("snapshot");
                else
                {
                    // The caller's stream is wrapped, not copied, so its current position and
                    // readability determine what gets uploaded.
                    var content_snapshot = new global::System.Net.Http.StreamContent(snapshot.Data);
                        // A part Content-Type is added only when the FileParameter supplies one.
                        // Parse throws a FormatException on a malformed value.
                        if (!string.IsNullOrEmpty(snapshot.ContentType))
                            content_snapshot.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse(snapshot.ContentType);

                    // The form field is always named "snapshot". When no file name is given,
                    // "snapshot" is also used as the file name.
                    content_.Add(content_snapshot, "snapshot", snapshot.FileName ?? "snapshot");
                }
                // The body is attached before the method and URL are set. The order does not
                // matter, because nothing is sent until SendAsync.
                request_.Content = content_;
                request_.Method = new global::System.Net.Http.HttpMethod("POST");
                request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new global::System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                urlBuilder_.Append("devices/");
                urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(deviceId, global::System.Globalization.CultureInfo.InvariantCulture)));
                urlBuilder_.Append("/snapshots");
                // The '?' is always appended because fileName is a required query parameter, so
                // the query string is never empty.
                urlBuilder_.Append('?');
                // Each parameter is added as name=value followed by '&'. The trailing '&' is
                // trimmed once all parameters have been added.
                urlBuilder_.Append(global::System.Uri.EscapeDataString("fileName")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(fileName, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // lang and resumable are optional and are left out of the query entirely when they
                // are null, rather than sent as empty values.
                if (lang != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("lang")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(lang, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // For a non-null resumable, the value is written in whatever form ConvertToString
                // produces for a bool under the invariant culture.
                if (resumable != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("resumable")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(resumable, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // This drops the final '&'. Because fileName always adds one, at least one '&' is
                // always present. For example, with fileName a.bin, lang null and resumable set,
                // the query becomes ?fileName=a.bin&resumable=... with no '&' at the end.
                urlBuilder_.Length--;

                var url_ = urlBuilder_.ToString();
                request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                // As with the GET, only the headers are awaited here. The JSON body is read later,
                // inside the status branches.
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

                    // The upload maps more error codes than the listing does: 406 and 409 are
                    // added alongside 400, 401, 403, 404 and 500.
                    var status_ = (int)response_.StatusCode;
                    if (status_ == 200)
                    {
                        // On success the server's JSON is deserialized into the single Snapshot
                        // that was created, and that object is returned.
                        var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    if (status_ == 400)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response57>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response57>("Bad param", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 401)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response7>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response7>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 403)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response58>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response58>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 404)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response59>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response59>("Not found", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 406)
                    {
                        // A 406 response carries a Response60 body and is thrown as
                        // ApiException<Response60>.
                        var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response60>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response60>("Not acceptable", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 409)
                    {
                        // Unlike the other error codes, a 409 body is read as
                        // SnapshotUploadErrorMessage. Callers can catch
                        // ApiException<SnapshotUploadErrorMessage> to handle conflicts separately.
                        var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.SnapshotUploadErrorMessage>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.SnapshotUploadErrorMessage>("Conflict", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 500)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response5>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response5>("Internal server error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    {
                        // Unlisted codes, including 201 and 204, are reported with their raw body
                        // text and are never parsed as a Snapshot.
                        var responseText_ = (response_.Content == null) ? null : await ReadAsStringAsync(response_.Content, cancellationToken).ConfigureAwait(false);
                        throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                    }
                }
                finally
                {
                    if (disposeResponse_)
                        response_.Dispose();
                }
            }
        }
        finally
        {
            // The shared client is left open here, the same as in the GET method.
            if (disposeClient_)
                client_.Dispose();
        }
    }

    /// <returns>Success</returns>
    /// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
    public virtual System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PutAddsnapshotresumableAsync(string deviceId, string fileName, string snapshotId, double content_Length, string content_Range, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter snapshot)
    {
        // This overload forwards every argument unchanged, with CancellationToken.None, so the
        // resumable upload it starts cannot be cancelled.
        return PutAddsnapshotresumableAsync(deviceId, fileName, snapshotId, content_Length, content_Range, snapshot, global::System.Threading.CancellationToken.None);
    }
}

}
#pragma warning restore  1591
