/*
 * Sends requests to the cloud service's shared-group endpoints and turns each HTTP reply into a
 * return value or an exception. Each full method first rejects null required arguments, then
 * builds a URL from _baseUrl plus escaped path segments and, where given, optional query
 * parameters, and sends it through the shared _httpClient. Response and content headers are merged
 * into one dictionary that travels with any ApiException. The status code picks the outcome: 200
 * returns, each status code the method lists reads a typed error body and throws, and any other
 * code throws with the raw body text. Overloads without a token forward CancellationToken.None.
 */
namespace Alrinia.Client.Modules.Cloud.Common.Logic.Provider.V2.Client {

	public partial class CloudClientV2Generated : global::Alrinia.Common.Cloud.Provider.DataContracts.ICloudClientV2Generated {

		/// <summary>
		/// deleteMediaFileForSharedGroup
		/// </summary>
		/// <returns>OK</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		/// <exception cref="ApiException&lt;Response191&gt;">Bad param</exception>
		/// <exception cref="ApiException&lt;Response7&gt;">Unauthorized</exception>
		/// <exception cref="ApiException&lt;Response8&gt;">Forbidden</exception>
		/// <exception cref="ApiException&lt;Response192&gt;">Not found</exception>
		/// <exception cref="ApiException&lt;Response5&gt;">Internal server error</exception>
		/// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
		public virtual async global::System.Threading.Tasks.Task DeleteDeletemediafileforsharedgroupAsync(string sharedGroupId, string deviceId, string mediaFileId, global::System.Threading.CancellationToken cancellationToken) {
			// Required path arguments are checked before any request is built, so a null shows up
			// as ArgumentNullException and never as an HTTP error.
			if (sharedGroupId == null)
				throw new global::System.ArgumentNullException("sharedGroupId");

			if (deviceId == null)
				throw new global::System.ArgumentNullException("deviceId");

			if (mediaFileId == null)
				throw new global::System.ArgumentNullException("mediaFileId");


			// The client is the shared instance; disposeClient_ stays false, so the outer finally
			// never disposes it and other calls can keep using it.
			var client_ = _httpClient;
			var disposeClient_ = false;
			try {
				// The request is disposed when this using block ends, which is after the response
				// has been fully handled.
				using (var request_ = new global::System.Net.Http.HttpRequestMessage()) {
					// No Accept header or body is set, because a 200 reply here returns without
					// reading any content.
					request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

					var urlBuilder_ = new global::System.Text.StringBuilder();
					// The base URL is appended as-is with no separator added, so it must already
					// end with a slash; a base of "v2" would yield "v2shared-groups/...".
					if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
					urlBuilder_.Append("shared-groups/");
					// Each segment is percent-encoded, so an id such as "a/b" becomes "a%2Fb" and
					// cannot add extra path levels.
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(sharedGroupId, global::System.Globalization.CultureInfo.InvariantCulture)));
					urlBuilder_.Append("/devices/");
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(deviceId, global::System.Globalization.CultureInfo.InvariantCulture)));
					urlBuilder_.Append("/media-files/");
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(mediaFileId, global::System.Globalization.CultureInfo.InvariantCulture)));

					var url_ = urlBuilder_.ToString();
					// With an empty _baseUrl the URI stays relative, which only works if the
					// HttpClient has a BaseAddress to resolve it against.
					request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

					// ResponseHeadersRead returns once headers arrive and leaves the body on the
					// connection, so the body must be read before the response is disposed below.
					var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					// The response is always disposed in the finally block; no branch hands it to
					// the caller.
					var disposeResponse_ = true;
					try {
						// Response headers go in first, so a content header with the same key
						// overwrites the earlier entry through the indexer.
						var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
						foreach (var item_ in response_.Headers)
							headers_[item_.Key] = item_.Value;
						if (response_.Content != null && response_.Content.Headers != null) {
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						// The enum is cast to int so codes with no named HttpStatusCode member
						// still compare and reach the fallback branch.
						var status_ = (int)response_.StatusCode;
						if (status_ == 200) {
							// Success on delete carries no result; the body, if any, is left
							// unread and released by the dispose in the finally.
							return;
						} else
						if (status_ == 400) {
							// A 400 body is read as Response191 through ReadObjectResponseAsync; a
							// null Object gives a plain ApiException carrying only the text,
							// otherwise the typed exception carries the parsed object, so both
							// paths throw.
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response191>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null) {
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response191>("Bad param", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						} else
						if (status_ == 401) {
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response7>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null) {
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response7>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						} else
						if (status_ == 403) {
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response8>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null) {
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response8>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						} else
						if (status_ == 404) {
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response192>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null) {
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response192>("Not found", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						} else
						if (status_ == 500) {
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response5>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null) {
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response5>("Internal server error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						} else
						{
							// Any status not listed, for example 502, lands here; the raw body is
							// read as a string, or null when there is no content, and kept in the
							// exception.
							var responseData_ = response_.Content == null ? null : await ReadAsStringAsync(response_.Content, cancellationToken).ConfigureAwait(false);
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
						}
					}
					finally {
						// disposeResponse_ is never cleared, so this always releases the
						// connection held open by ResponseHeadersRead.
						if (disposeResponse_)
							response_.Dispose();
					}
				}
			}
			finally {
				// Never true here, since the client is shared and not owned by this call.
				if (disposeClient_)
					client_.Dispose();
			}
		}

		/// <summary>
		/// postAddServiceCaseForSharedGroup
		/// </summary>
		/// <returns>OK</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		/// <exception cref="ApiException&lt;Response193&gt;">Bad param</exception>
		/// <exception cref="ApiException&lt;Response7&gt;">Unauthorized</exception>
		/// <exception cref="ApiException&lt;Response194&gt;">Forbidden</exception>
		/// <exception cref="ApiException&lt;Response5&gt;">Internal server error</exception>
		public virtual global::System.Threading.Tasks.Task<string> PostAddservicecaseforsharedgroupAsync(string sharedGroupId, double? countMediaFiles, double? countSnapshotFiles, bool? includeFilesInCrm, bool? additionalFilesToAppend, bool? returnID, global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCaseParam body) {
			// Convenience overload that cannot be cancelled; it forwards every argument unchanged
			// with CancellationToken.None.
			return PostAddservicecaseforsharedgroupAsync(sharedGroupId, countMediaFiles, countSnapshotFiles, includeFilesInCrm, additionalFilesToAppend, returnID, body, global::System.Threading.CancellationToken.None);
		}

		/// <summary>
		/// postAddServiceCaseForSharedGroup
		/// </summary>
		/// <returns>OK</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		/// <exception cref="ApiException&lt;Response193&gt;">Bad param</exception>
		/// <exception cref="ApiException&lt;Response7&gt;">Unauthorized</exception>
		/// <exception cref="ApiException&lt;Response194&gt;">Forbidden</exception>
		/// <exception cref="ApiException&lt;Response5&gt;">Internal server error</exception>
		/// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
		public virtual async global::System.Threading.Tasks.Task<string> PostAddservicecaseforsharedgroupAsync(string sharedGroupId, double? countMediaFiles, double? countSnapshotFiles, bool? includeFilesInCrm, bool? additionalFilesToAppend, bool? returnID, global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCaseParam body, global::System.Threading.CancellationToken cancellationToken) {
			// Only sharedGroupId is checked; the nullable query values and the body may all be
			// null.
			if (sharedGroupId == null)
				throw new global::System.ArgumentNullException("sharedGroupId");


			var client_ = _httpClient;
			var disposeClient_ = false;
			try {
				using (var request_ = new global::System.Net.Http.HttpRequestMessage()) {
					// Serialized with the class's JsonSerializerSettings; a null body is not
					// rejected and goes out as the JSON literal null.
					var json_ = global::Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
					var content_ = new global::System.Net.Http.StringContent(json_);
					// The media type is parsed so the header carries exactly "application/json" on
					// the request body.
					content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
					request_.Content = content_;
					request_.Method = new global::System.Net.Http.HttpMethod("POST");
					// Asks for JSON because a 200 reply is read back as a string result.
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

					var urlBuilder_ = new global::System.Text.StringBuilder();
					if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
					urlBuilder_.Append("shared-groups/");
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(sharedGroupId, global::System.Globalization.CultureInfo.InvariantCulture)));
					urlBuilder_.Append("/service-cases");
					// The '?' is added unconditionally and trimmed below if no parameter follows
					// it.
					urlBuilder_.Append('?');
					// Each non-null optional value adds "name=value&"; null values are left out of
					// the query entirely rather than sent empty.
					if (countMediaFiles != null) {
						urlBuilder_.Append(global::System.Uri.EscapeDataString("countMediaFiles")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(countMediaFiles, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (countSnapshotFiles != null) {
						urlBuilder_.Append(global::System.Uri.EscapeDataString("countSnapshotFiles")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(countSnapshotFiles, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (includeFilesInCrm != null) {
						urlBuilder_.Append(global::System.Uri.EscapeDataString("includeFilesInCrm")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(includeFilesInCrm, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (additionalFilesToAppend != null) {
						urlBuilder_.Append(global::System.Uri.EscapeDataString("additionalFilesToAppend")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(additionalFilesToAppend, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (returnID != null) {
						urlBuilder_.Append(global::System.Uri.EscapeDataString("returnID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(returnID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					// Drops the last character: with only countMediaFiles set,
					// "...service-cases?countMediaFiles=<value>&" loses its trailing '&'; with
					// every value null it removes the lone '?', leaving "...service-cases".
					urlBuilder_.Length--;

					var url_ = urlBuilder_.ToString();
					request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

					var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					var disposeResponse_ = true;
					try {
						var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
						foreach (var item_ in response_.Headers)
							headers_[item_.Key] = item_.Value;
						if (response_.Content != null && response_.Content.Headers != null) {
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						var status_ = (int)response_.StatusCode;
						if (status_ == 200) {
							// A 200 is still treated as a failure when the read result is null, so
							// callers get either a non-null string or an exception.
							var objectResponse_ = await ReadObjectResponseAsync<string>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null) {
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						} else
						if (status_ == 400) {
							// Maps 400 to Response193; note that 403 below uses Response194 while
							// 401 and 500 share Response7 and Response5 with the delete call.
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response193>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null) {
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response193>("Bad param", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						} else
						if (status_ == 401) {
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response7>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null) {
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response7>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						} else
						if (status_ == 403) {
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response194>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null) {
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response194>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						} else
						if (status_ == 500) {
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response5>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null) {
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response5>("Internal server error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						} else
						{
							// Statuses without a branch, including 404 which this method does not
							// map, throw with the raw response text.
							var responseData_ = response_.Content == null ? null : await ReadAsStringAsync(response_.Content, cancellationToken).ConfigureAwait(false);
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
						}
					}
					finally {
						if (disposeResponse_)
							response_.Dispose();
					}
				}
			}
			finally {
				if (disposeClient_)
					client_.Dispose();
			}
		}

		/// <summary>
		/// postDeviceExcelImportReceiveExcelWithDefaultGroupIdForSharedGroup
		/// </summary>
		/// <returns>OK</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		/// <exception cref="ApiException&lt;Response7&gt;">Unauthorized</exception>
		public virtual global::System.Threading.Tasks.Task<string> PostDeviceexcelimportReceiveexcelwithdefaultgroupidforsharedgroupAsync(string sharedGroupId, string defaultGroupId, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter excelFile) {
			// Forwards to the cancellable overload with CancellationToken.None, so the upload
			// cannot be cancelled from here.
			return PostDeviceexcelimportReceiveexcelwithdefaultgroupidforsharedgroupAsync(sharedGroupId, defaultGroupId, excelFile, global::System.Threading.CancellationToken.None);
		}

		/// <summary>
		/// postDeviceExcelImportReceiveExcelWithDefaultGroupIdForSharedGroup
		/// </summary>
		/// <returns>OK</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		/// <exception cref="ApiException&lt;Response7&gt;">Unauthorized</exception>
		/// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
		public virtual async global::System.Threading.Tasks.Task<string> PostDeviceexcelimportReceiveexcelwithdefaultgroupidforsharedgroupAsync(string sharedGroupId, string defaultGroupId, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter excelFile, global::System.Threading.CancellationToken cancellationToken) {
			if (sharedGroupId == null)
				throw new global::System.ArgumentNullException("sharedGroupId");

			// defaultGroupId is required because it forms the final path segment after
			// "/excel-import/".
			if (defaultGroupId == null)
				throw new global::System.ArgumentNullException("defaultGroupId");


			var client_ = _httpClient;
			var disposeClient_ = false;
			try {
				using (var request_ = new global::System.Net.Http.HttpRequestMessage()) {
					// A fresh GUID string is used as the multipart boundary, so every upload gets
					// its own separator.
					var boundary_ = global::System.Guid.NewGuid().ToString();
					var content_ = new global::System.Net.Http.MultipartFormDataContent(boundary_);
					// The header the constructor set is replaced with one whose boundary value is
					// written unquoted; TryAddWithoutValidation skips the header parser for this
					// value.
					content_.Headers.Remove("Content-Type");
					content_.Headers.TryAddWithoutValidation("Content-Type", "multipart/form-data; boundary=" + boundary_);
					// The file is checked only after both path arguments, so with several nulls
					// the exception names the first path argument.
					if (excelFile == null)
						throw new global::System.ArgumentNullException("excelFile");
					// The part wraps the caller's stream directly; the data is read from it when
					// the request is sent.
					var content_excelFile_ = new global::System.Net.Http.StreamContent(excelFile.Data);
					// A null or empty ContentType leaves the file part with no Content-Type header
					// of its own.
					if (!string.IsNullOrEmpty(excelFile.ContentType))
						content_excelFile_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse(excelFile.ContentType);
					// The form field is always named "excelFile"; a null FileName falls back to
					// that same name as the file name.
					content_.Add(content_excelFile_, "excelFile", excelFile.FileName ?? "excelFile");
					request_.Content = content_;
					request_.Method = new global::System.Net.Http.HttpMethod("POST");
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

					var urlBuilder_ = new global::System.Text.StringBuilder();
					if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
					urlBuilder_.Append("shared-groups/");
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(sharedGroupId, global::System.Globalization.CultureInfo.InvariantCulture)));
					urlBuilder_.Append("/excel-import/");
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(defaultGroupId, global::System.Globalization.CultureInfo.InvariantCulture)));

					var url_ = urlBuilder_.ToString();
					request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

					var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					var disposeResponse_ = true;
					try {
						var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
						foreach (var item_ in response_.Headers)
							headers_[item_.Key] = item_.Value;
						if (response_.Content != null && response_.Content.Headers != null) {
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						var status_ = (int)response_.StatusCode;
						// Only 200 and 401 have branches; a 400, 403 or 500 from this endpoint
						// reaches the generic fallback with raw text instead of a typed body.
						if (status_ == 200) {
							var objectResponse_ = await ReadObjectResponseAsync<string>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null) {
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						} else
						if (status_ == 401) {
							var objectResponse_ = await ReadObjectResponseAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Response7>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null) {
								throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException<global::Alrinia.Common.Cloud.Provider.DataContracts.Response7>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						} else
						{
							// The fallback exception carries the status and raw text, so callers
							// can still tell a rejected file from a server fault by status_.
							var responseData_ = response_.Content == null ? null : await ReadAsStringAsync(response_.Content, cancellationToken).ConfigureAwait(false);
							throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
						}
					}
					finally {
						if (disposeResponse_)
							response_.Dispose();
					}
				}
			}
			finally {
				if (disposeClient_)
					client_.Dispose();
			}
		}

		/// <summary>
		/// Retrieves the maintenance information for the given device serial number
		/// </summary>
		/// <returns>OK</returns>
		public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval> GetGetMaintenanceForSharedGroupByDeviceSerialNumberAsync(string sharedGroupId, string serialNumber) {
			// Forwards to the cancellable overload with CancellationToken.None, passing the group
			// and serial number unchanged.
			return GetGetMaintenanceForSharedGroupByDeviceSerialNumberAsync(sharedGroupId, serialNumber, global::System.Threading.CancellationToken.None);
		}
	}
}
