/*
 * Wraps three GET endpoints of the cloud API: documents available for a serial number and language
 * code, the list of move-asset requests, and the details of a single device. It also has overloads
 * that call the token-taking versions with CancellationToken.None; one of them forwards a PATCH
 * device update. Each request method checks its required arguments, appends escaped path segments
 * to _baseUrl, sends the request through the instance's _httpClient asking for JSON, and merges
 * the response and content headers into one dictionary. The status code then picks the outcome. A
 * 200 returns the deserialized body. Each listed error code deserializes its own error type and
 * throws ApiException<T> carrying it, and any other code throws a plain ApiException with the raw
 * body text.
 */
namespace Alrinia.Client.Modules.Cloud.Common.Logic.Provider.V2.Client
{
	using System = global::System;

	public partial class CloudClientV2Generated : global::Alrinia.Common.Cloud.Provider.DataContracts.ICloudClientV2Generated
	{
		/// <summary>
		/// Get available documents
		/// </summary>
		/// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
		public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.AvailableDocuments> GetGetavailabledocumentsAsync(string serialNumber, string code, global::System.Threading.CancellationToken cancellationToken)
		{
			// Both path values are required, so a null serial number or code fails with
			// ArgumentNullException before any request object is created or anything is sent.
			if (serialNumber == null)
				throw new global::System.ArgumentNullException("serialNumber");
            
			if (code == null)
				throw new global::System.ArgumentNullException("code");
            
			// The instance's shared _httpClient is used rather than a new client per call;
			// disposeClient_ stays false, so the outer finally leaves the client open for later
			// calls.
			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new global::System.Net.Http.HttpRequestMessage())
				{
					// A new HttpRequestMessage is built on every call because HttpClient will not
					// send the same message twice; the using block disposes it once the response
					// has been handled.
					request_.Method = new global::System.Net.Http.HttpMethod("GET");
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
		            // _baseUrl is prepended only when it is non-empty, and no separator is
		            // inserted, so it must end with '/' for the path to join correctly. When it is
		            // empty, the URI stays relative and HttpClient resolves it against its own
		            // BaseAddress.
		            if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
					urlBuilder_.Append("alrinia-api/available-documents/");
					// Each value is formatted with the invariant culture and then passed through
					// EscapeDataString, which also encodes '/', so a single argument cannot add
					// extra path levels.
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(serialNumber, global::System.Globalization.CultureInfo.InvariantCulture)));
					urlBuilder_.Append("/lang/");
					// For example, serial number "A B/1" and code "en" with an empty _baseUrl give
					// alrinia-api/available-documents/A%20B%2F1/lang/en.
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(code, global::System.Globalization.CultureInfo.InvariantCulture)));
            
					var url_ = urlBuilder_.ToString();
					// RelativeOrAbsolute lets this same line accept either a full address built
					// from a non-empty _baseUrl or a bare relative path.
					request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

					// ResponseHeadersRead makes SendAsync return as soon as the headers arrive,
					// leaving the body on the connection. The body is read later inside the status
					// branches, so the response must stay undisposed until then.
					var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					// Nothing sets this to false, so the finally below always disposes the
					// response, after the body has been read or after an exception has captured
					// the text and headers.
					var disposeResponse_ = true;
					try
					{
						// Content headers are copied after message headers, so a key present in
						// both ends up with the content header's value. This merged dictionary is
						// attached to every ApiException thrown below.
						var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
						foreach (var item_ in response_.Headers)
							headers_[item_.Key] = item_.Value;
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						// Casting to int lets codes that have no HttpStatusCode name still be
						// compared here and shown in the exception message.
						var status_ = (int)response_.StatusCode;
						if (status_ == 200)
						{
							// On 200 the body is deserialized as AvailableDocuments. A null result
							// throws instead of being returned, so callers never receive null from
							// this method.
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.AvailableDocuments>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						if (status_ == 400)
						{
							// Each listed error status reads the body as its own error type (here
							// Response76 for 400) and throws ApiException<T> with that object as
							// the payload, so callers can catch the generic type to inspect it. A
							// null result falls back to a plain ApiException with the same status.
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response76>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							// The message for this 400 is just "400", unlike the device-detail
							// call, which uses "Bad param"; the numeric status is also passed
							// separately.
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response76>("400", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 401)
						{
							// In all three calls here, 401 uses Response7, 403 uses Response8 and
							// 500 uses Response5, so one catch per type covers those codes across
							// these endpoints.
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
							// Here 404 carries Response77, while the device-detail 404 carries
							// Response79, so the not-found payload type depends on the endpoint.
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response77>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response77>("Not found", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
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
							// Any status without its own branch, such as 302 or 503, is read as
							// raw text, or null when there is no content. It is thrown as a plain
							// ApiException whose message includes the number, for example "...not
							// expected (503).".
							var responseText_ = ( response_.Content == null ) ? null : await ReadAsStringAsync(response_.Content, cancellationToken).ConfigureAwait(false);
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseText_, headers_, null);
						}
					}
					finally
					{
						// This runs whether the branch returned or threw, releasing the connection
						// that ResponseHeadersRead kept open for the body.
						if (disposeResponse_)
							response_.Dispose();
					}
				}
			}
			finally
			{
				// disposeClient_ is still false here on every path, so the shared client survives
				// this call.
				if (disposeClient_)
					client_.Dispose();
			}
		}

		/// <summary>
		/// Move assets endpoint (response list all 200)
		/// </summary>
		/// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
		public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Moveasset>> GetGetmoveassetsrequestsAsync()
		{
			// This overload cannot be cancelled; it passes CancellationToken.None to the full
			// version below.
			return GetGetmoveassetsrequestsAsync(global::System.Threading.CancellationToken.None);
		}

		/// <summary>
		/// Move assets endpoint (response list all 200)
		/// </summary>
		/// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Moveasset>> GetGetmoveassetsrequestsAsync(global::System.Threading.CancellationToken cancellationToken)
		{
			// The flow matches the documents call, but the URL has no path parameters, so there is
			// no argument check before the request is built.
			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new global::System.Net.Http.HttpRequestMessage())
				{
					request_.Method = new global::System.Net.Http.HttpMethod("GET");
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
		            if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
					// This fixed segment goes straight after _baseUrl, giving just the base
					// followed by move-assets.
					urlBuilder_.Append("move-assets");
            
					var url_ = urlBuilder_.ToString();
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
						if (status_ == 200)
						{
							// On 200 the whole list comes back as an ICollection. An empty list is
							// non-null and is returned as is; only a null result throws.
							var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Moveasset>>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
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
							// This endpoint has no 400 or 404 branch, so those codes end up here
							// as a plain ApiException with the raw text instead of a typed
							// payload.
							var responseText_ = ( response_.Content == null ) ? null : await ReadAsStringAsync(response_.Content, cancellationToken).ConfigureAwait(false);
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseText_, headers_, null);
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
				if (disposeClient_)
					client_.Dispose();
			}
		}

		/// <summary>
		/// Device detail
		/// </summary>
		/// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
		public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Device> GetGetdevicedetailsAsync(string deviceId)
		{
			// CancellationToken.None means this call runs until the server answers or the
			// HttpClient timeout ends it.
			return GetGetdevicedetailsAsync(deviceId, global::System.Threading.CancellationToken.None);
		}

		/// <summary>
		/// Device detail
		/// </summary>
		/// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
		public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Device> GetGetdevicedetailsAsync(string deviceId, global::System.Threading.CancellationToken cancellationToken)
		{
			// deviceId is the only path value; null is rejected with ArgumentNullException before
			// the request is built.
			if (deviceId == null)
				throw new global::System.ArgumentNullException("deviceId");
            
			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new global::System.Net.Http.HttpRequestMessage())
				{
					request_.Method = new global::System.Net.Http.HttpMethod("GET");
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
		            if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
					urlBuilder_.Append("devices/");
					// Escaping keeps the device id a single segment; for example, the id "a/b"
					// becomes devices/a%2Fb.
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(deviceId, global::System.Globalization.CultureInfo.InvariantCulture)));
            
					var url_ = urlBuilder_.ToString();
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
						if (status_ == 200)
						{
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
							// A 400 here deserializes Response78 and throws with the message "Bad
							// param", which differs from the documents call's "400" for the same
							// code.
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response78>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response78>("Bad param", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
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
							// The device-specific Response79 is the payload for 404, so code that
							// catches the documents call's Response77 type will not match here.
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response79>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response79>("Not found", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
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
							// As in the other calls, unlisted codes such as 409 end here with the
							// raw body text, or null when there is no content.
							var responseText_ = ( response_.Content == null ) ? null : await ReadAsStringAsync(response_.Content, cancellationToken).ConfigureAwait(false);
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseText_, headers_, null);
						}
					}
					finally
					{
						// The response is released only after the branch above has finished
						// reading its body or building its exception.
						if (disposeResponse_)
							response_.Dispose();
					}
				}
			}
			finally
			{
				// The client is kept because disposeClient_ is false, which matches the other two
				// calls in this class.
				if (disposeClient_)
					client_.Dispose();
			}
		}

		/// <summary>
		/// Update device detail
		/// </summary>
		/// <exception cref="global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException">A server side error occurred.</exception>
		public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Device> PatchUpdatedeviceAsync(string deviceId, global::Alrinia.Common.Cloud.Provider.DataContracts.UpdateDeviceParam body)
		{
			// deviceId and body are forwarded unchanged together with CancellationToken.None, so a
			// caller of this overload cannot cancel the update.
			return PatchUpdatedeviceAsync(deviceId, body, global::System.Threading.CancellationToken.None);
		}
    }
}
