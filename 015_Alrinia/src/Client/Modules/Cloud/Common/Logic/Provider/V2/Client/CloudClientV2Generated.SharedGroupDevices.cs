/*
 * Wraps the shared-group device endpoints of a REST service as async methods on the partial client
 * class. These cover listing the devices under a group of a shared group, reading one device,
 * updating one device with a JSON PATCH, and removing one device. Each full method rejects null
 * IDs, builds the URL by appending percent-escaped path segments to _baseUrl, and sends the
 * request through the class's _httpClient. It then maps the status code either to a returned
 * object or to a thrown ApiException. The short overloads only forward with
 * CancellationToken.None. The full methods read _httpClient, _baseUrl and JsonSerializerSettings
 * but none of them assigns those members, so calls share them without changing them.
 */
namespace Alrinia.Client.Modules.Cloud.Common.Logic.Provider.V2.Client
{
    using System = global::System;

    public partial class CloudClientV2Generated : global::Alrinia.Common.Cloud.Provider.DataContracts.ICloudClientV2Generated
    {
        /// <summary>Retrieves a list of devices from a shared group and a parent group and their child groups.</summary>
        /// <param name="sharedGroupId">ID of the shared group.</param>
        /// <param name="parentGroupId">Shared group parent ID.</param>
        /// <param name="recursive">Toggles recursively for parent group.</param>
        /// <param name="customerRecommendation">Toggles the use of customer ordered array response.</param>
        /// <returns>A list of devices</returns>
        /// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Device>> GetGetdevicesforsharedgroupAsync(string sharedGroupId, string parentGroupId, bool? recursive, bool? customerRecommendation, global::System.Threading.CancellationToken cancellationToken)
        {
            // Only null is rejected here, and it is rejected before any network work. Any other
            // value, however odd, goes on into the URL as a path segment.
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            
            if (parentGroupId == null)
                throw new global::System.ArgumentNullException("parentGroupId");
            

            // The client is borrowed from the class rather than created per call. disposeClient_
            // stays false in this method, so the outer finally block leaves the shared client open
            // for later calls on this instance.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request lives only for this call. Every branch below finishes reading the
                // response before this using block ends and disposes the request.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks the server for JSON, the body format that the status branches below
                    // hand to ReadObjectResponseAsync for parsing.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // A null or empty _baseUrl leaves the URL relative, e.g.
                    // shared-groups/abc/groups/def/devices. The path is appended directly, so a
                    // set base must end with a slash: a base ending in api/ gives
                    // api/shared-groups/..., while a base ending in api gives
                    // apishared-groups/....
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("shared-groups/");
                    // Each ID is converted with the invariant culture and then percent-escaped. An
                    // ID containing a slash, such as a/b, is therefore sent as a%2Fb and stays one
                    // path segment instead of adding a level to the route.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(sharedGroupId, System.Globalization.CultureInfo.InvariantCulture))).Append("/");
                    urlBuilder_.Append("groups/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(parentGroupId, System.Globalization.CultureInfo.InvariantCulture))).Append("/");
                    urlBuilder_.Append("devices");
                    // The '?' is written unconditionally and every query pair is written with a
                    // trailing '&'. One character is trimmed after the last pair, which keeps the
                    // builder free of any first-pair special case.
                    urlBuilder_.Append('?');
                    // A null flag is left out of the query completely, so only flags the caller
                    // actually set reach the server. Both the name and the converted value are
                    // escaped.
                    if (recursive != null)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("recursive")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(recursive, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (customerRecommendation != null)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("customerRecommendation")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(customerRecommendation, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // Drops the last character, which is always either the bare '?' or the '&'
                    // after the last pair. With both flags null, devices? becomes devices. With
                    // only recursive set, devices?recursive=<value>& becomes
                    // devices?recursive=<value>.
                    urlBuilder_.Length--;
                    
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute lets a relative URL through when _baseUrl is empty, where
                    // UriKind.Absolute would throw. HttpClient then resolves a relative URI
                    // against its BaseAddress.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // ResponseHeadersRead makes SendAsync complete as soon as the headers arrive,
                    // leaving the body unread on the connection. That is why the response must
                    // stay undisposed until a branch below has read the body, and why disposal
                    // waits for the finally block. ConfigureAwait(false) keeps the continuation
                    // off the caller's synchronization context.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // disposeResponse_ is set to true and never changed afterwards. Every path out
                    // of the following try, each return and each throw, therefore disposes the
                    // response.
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects all headers into one dictionary that every ApiException below
                        // carries. Response headers are copied first and content headers such as
                        // Content-Type second. Because the indexer overwrites, a name present in
                        // both ends up with the content-header values.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content may be null, so content headers are copied only when both the
                        // content and its header collection exist.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // The status is compared as a plain integer. Only 200 produces a return
                        // value; every other code, listed or not, ends in a throw.
                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            // The 200 body is parsed as a collection of Device. A null parse
                            // result is treated as an error rather than returned, so callers never
                            // receive null from this method.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Device>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                // objectResponse_.Text is handed to the exception so the caller
                                // can see the body text that ReadObjectResponseAsync kept, even
                                // though nothing usable was parsed.
                                throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The finally block below disposes the response after this value has
                            // been obtained. The returned collection comes from the already read
                            // body, not from the live response.
                            return objectResponse_.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            // Each listed error code is parsed into its own contract type:
                            // Response160 for 400, Response7 for 401, Response8 for 403,
                            // Response161 for 404 and Response5 for 500. The parsed body travels
                            // inside ApiException<T>, and the message text names the status.
                            var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response160>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // If the error body parses to null, the untyped ApiException is thrown
                            // instead. A catch written only for ApiException<Response160> does not
                            // see that case.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response160>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 uses Response7, the same contract that the other full methods in
                            // this file use for 401.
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
                            // 403 uses Response8 here and in the other full methods.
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
                            // 404 is parsed as Response161, which differs from Response163 used by
                            // the single-device read.
                            var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response161>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response161>("Not found", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            // 500 maps to Response5 in each full method shown here.
                            var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response5>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response5>("Internal server error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Covers every code not listed above, including other 2xx codes such
                            // as 204 and 201. The body is read as plain text without parsing, and
                            // only when content exists. The code is embedded in the message, e.g.
                            // a 502 gives "The HTTP status code of the response was not expected
                            // (502)."
                            var responseText_ = (response_.Content == null) ? null : await ReadAsStringAsync(response_.Content, cancellationToken).ConfigureAwait(false);
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Runs after the return and after each throw above, so the response and
                        // its connection are released on every outcome.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // With disposeClient_ false, the shared _httpClient is left open. Setting it to
                // true would close the client for every later call on this instance.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Retrieves a detailed description of a single device.
        /// </summary>
        /// <param name="sharedGroupId">ID of the shared group.</param>
        /// <param name="deviceId">A device ID.</param>
        /// <returns>A device object</returns>
        /// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Device> GetGetdevicedetailsforsharedgroupAsync(string sharedGroupId, string deviceId)
        {
            // Forwards with CancellationToken.None, so the request ends only by completing,
            // failing, or hitting the HttpClient's own timeout.
            return GetGetdevicedetailsforsharedgroupAsync(sharedGroupId, deviceId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Retrieves a detailed description of a single device.
        /// </summary>
        /// <param name="sharedGroupId">ID of the shared group.</param>
        /// <param name="deviceId">A device ID.</param>
        /// <returns>A device object</returns>
        /// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Device> GetGetdevicedetailsforsharedgroupAsync(string sharedGroupId, string deviceId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Both IDs become path segments, so null is rejected before the request is built.
            // Other values pass unchecked.
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            

            // Same borrowed-client pattern as the list method: disposeClient_ stays false and the
            // shared client survives the call.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // A plain GET without content, so disposing the request releases no body.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The URL shape is base + shared-groups/{sharedGroupId}/devices/{deviceId}.
                    // For example, IDs g1 and d 7 give shared-groups/g1/devices/d%207.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("shared-groups/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(sharedGroupId, System.Globalization.CultureInfo.InvariantCulture))).Append("/");
                    urlBuilder_.Append("devices/");
                    // deviceId is the last segment and no query string is built. There is
                    // therefore no trailing character to trim, unlike in the list method.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(deviceId, System.Globalization.CultureInfo.InvariantCulture)));
                    
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // Same header-only completion as the list method, so the response stays open
                    // until one of the branches has read it.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Same merge as the list method: response headers first, then content
                        // headers overwriting any duplicate names.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            // The 200 body is parsed as a single Device. A null result is turned
                            // into an ApiException, so a successful call never returns null.
                            var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Device>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is parsed as Response162 with the message "Bad param", not
                            // Response160 as in the list call.
                            var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response162>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response162>("Bad param", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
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
                            // 404 uses Response163 here, while 401, 403 and 500 reuse Response7,
                            // Response8 and Response5.
                            var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response163>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response163>("Not found", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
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
                            // Unlisted codes fall here exactly as in the list method: raw text if
                            // content exists, and the status embedded in the message.
                            var responseText_ = (response_.Content == null) ? null : await ReadAsStringAsync(response_.Content, cancellationToken).ConfigureAwait(false);
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Releases the response on the return and on every throw, as in the other
                        // full methods.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Leaves _httpClient open because disposeClient_ is never set to true here.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Update a device.
        /// </summary>
        /// <param name="sharedGroupId">ID of the shared group.</param>
        /// <param name="deviceId">A device ID.</param>
        /// <returns>A device object</returns>
        /// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Device> PatchUpdatedeviceforsharedgroupAsync(string sharedGroupId, string deviceId, global::Alrinia.Common.Cloud.Provider.DataContracts.UpdateDeviceParam body)
        {
            // Passes body through unchanged and uses CancellationToken.None, so the update cannot
            // be cancelled by the caller.
            return PatchUpdatedeviceforsharedgroupAsync(sharedGroupId, deviceId, body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Update a device.
        /// </summary>
        /// <param name="sharedGroupId">ID of the shared group.</param>
        /// <param name="deviceId">A device ID.</param>
        /// <returns>A device object</returns>
        /// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Device> PatchUpdatedeviceforsharedgroupAsync(string sharedGroupId, string deviceId, global::Alrinia.Common.Cloud.Provider.DataContracts.UpdateDeviceParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            // Only the two IDs are null-checked. body is not checked and is serialized as given.
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            

            // Same borrowed-client pattern; the shared client is not disposed at the end.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The body is serialized with Newtonsoft.Json and the class's
                    // JsonSerializerSettings before the URL is built. A null body becomes the JSON
                    // text null, and a serialization exception escapes here before any request is
                    // sent.
                    var content_ = new global::System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings));
                    // Replaces the text/plain media type that StringContent sets by default, so
                    // the server receives the body labelled as JSON.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    // Once attached, the content belongs to the request. Disposing the request at
                    // the end of the using block disposes the content too.
                    request_.Content = content_;
                    request_.Method = new global::System.Net.Http.HttpMethod("PATCH");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // The URL is identical to the single-device read. The two calls differ only in
                    // HTTP method and in the JSON body.
                    urlBuilder_.Append("shared-groups/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(sharedGroupId, System.Globalization.CultureInfo.InvariantCulture))).Append("/");
                    urlBuilder_.Append("devices/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(deviceId, System.Globalization.CultureInfo.InvariantCulture)));
                    
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // Header-only completion again. The body is read in the branches below before
                    // the finally block disposes the response.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Headers are merged the same way as in the other calls, with content
                        // headers overwriting duplicate names.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            // A 200 reply is parsed as the updated Device. A null parse result is
                            // reported as an ApiException rather than returned.
                            var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Device>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is parsed as Response164 with the message "Bad param".
                            var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response164>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response164>("Bad param", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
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
                        if (status_ == 409)
                        {
                            // This method maps 409 to Response165 with "Conflict" and has no 404
                            // branch. A 404 here therefore reaches the generic branch below and
                            // carries raw text instead of a typed body.
                            var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response165>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response165>("Conflict", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            // 500 is parsed as Response5, the same as in the read and list calls.
                            var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response5>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response5>("Internal server error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any other code, including a 404 or a 204, becomes an untyped
                            // ApiException with the raw body text, when content exists.
                            var responseText_ = (response_.Content == null) ? null : await ReadAsStringAsync(response_.Content, cancellationToken).ConfigureAwait(false);
                            throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response on every outcome, since disposeResponse_ stays
                        // true.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // disposeClient_ is false, so the shared client outlives this call.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Removes a device from a shared group.
        /// </summary>
        /// <param name="sharedGroupId">ID of the shared group.</param>
        /// <param name="deviceId">A device ID.</param>
        /// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task DeleteDeletedeviceforsharedgroupAsync(string sharedGroupId, string deviceId)
        {
            // Forwards to the overload taking a CancellationToken, passing CancellationToken.None,
            // so a removal started here cannot be cancelled by the caller.
            return DeleteDeletedeviceforsharedgroupAsync(sharedGroupId, deviceId, System.Threading.CancellationToken.None);
        }
    }
}
