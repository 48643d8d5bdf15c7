/*
 * Fetches device documentation data from a remote web service over HTTP GET: a document list for
 * an order or device number, a check that a number is known, and the raw content of one listed
 * document. Each public call builds its request through CreateRequest, which resolves the path
 * against a fixed base address and sets an Authorization header from the Token delegate. The
 * response task is chained through extension helpers that get the timeout and pair the
 * Unauthorized and Forbidden status codes with AlriniaWebserviceAuthorizationException. Each
 * method then maps caught exceptions to a result type, so only argument checks throw to the
 * caller. Three interface members are not supported and throw.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.DeviceWebData.Provider.Interfaces;
using Alrinia.Common.DeviceWebData.Provider.Models;
using Alrinia.Common.DeviceWebData.Provider.Results;
using Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema;
using Alrinia.Common.DeviceWebData.Provider.V1.Exceptions;
using Alrinia.Common.DeviceWebData.Provider.V1.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Logger;
using Newtonsoft.Json;

namespace Alrinia.Common.DeviceWebData.Provider.V1
{
    public class DeviceWebDataProviderV1 : IDeviceWebDataProvider
    {
        /// <summary>
        /// Scheme word placed before the token in the Authorization header, giving a value such as
        /// "Bearer abc".
        /// </summary>
        private string ApiKeyPrefix => "Bearer";

        /// <summary>
        /// Invoked once per request by SetAuthHeader, so a delegate that refreshes its token is
        /// asked again on every call.
        /// </summary>
        public Func<Task<string>> Token   { get; set; }
        /// <summary>
        /// Optional; every use goes through a null-conditional call, so a null logger just turns
        /// logging off.
        /// </summary>
        public ILogger             Logger  { get; set; }

        public DeviceWebDataProviderV1(Func<Task<string>> token, ILogger logger = null)
        {
            Token  = token;
            Logger = logger;
        }

        /// <summary>
        /// Factory used by CreateRequest for every request this provider sends.
        /// </summary>
        private IWebRequestCreate WebRequestCreator { get; } = new HttpRequestCreator();

        /// <summary>
        /// Returns OK with the mapped order only when the request and the JSON parsing both
        /// succeed; any other outcome comes back as a result type, and only an empty number throws.
        /// </summary>
        public async Task<DeviceWebDataResultOrder> GetAvailableDocsAsync(
            string                     orderOrDeviceNo, 
            RequestNumberType          numberType, 
            DeviceWebDataLanguageEnum  lang, 
            CancellationToken          ct, 
            int                        timeoutInMilliseconds
        ) {
            if (string.IsNullOrEmpty(orderOrDeviceNo))
            {
                throw new ArgumentNullException(nameof(orderOrDeviceNo));
            }

            var sNumType = numberType.GetTypeString();
            // The enum value lang is written into the query by its member name.
            var url      = $"AvailableDocs?number={orderOrDeviceNo}&type={sNumType}&lang={lang}&version=1.4.2";

            Order order;
            try
            {
                // The url is relative, so CreateRequest appends it to the base address.
                var request  = await CreateRequest(url, "GET");
                var response = await request
                    .GetResponseAsync(ct)
                    .WithTimeout(timeoutInMilliseconds)
                    .HandleTimeoutExcetion(request)
                    .HandleHttpStatusCodeException<WebResponse, AlriniaWebserviceAuthorizationException>(HttpStatusCode.Unauthorized)
                    .HandleHttpStatusCodeException<WebResponse, AlriniaWebserviceAuthorizationException>(HttpStatusCode.Forbidden);
                var json = await response.GetResponseContentStringAsync();
                // Disposed only after the whole body has been read into json.
                response.Dispose();
                // Empty or malformed JSON raises AlriniaWebserviceException, which is reported as
                // Unknown by the general catch below.
                order = DeserializeJson<Order>(json);
            }
            catch (AlriniaWebserviceAuthorizationException)
            {
                return new DeviceWebDataResultOrder(DeviceWebDataResultType.Unauthorized);
            }
            catch (WebException wex)
            {
                // A WebException raised without an HTTP response, such as a failed connection, has
                // a null Response, so the status is null and the result is NoParameter.
                var responseError   = wex.Response as HttpWebResponse;
                var errorStatusCode = responseError?.StatusCode;

                if (errorStatusCode == null)
                {
                    return new DeviceWebDataResultOrder(DeviceWebDataResultType.NoParameter);
                }

                switch (errorStatusCode)
                {
                    case HttpStatusCode.BadRequest:
                        return new DeviceWebDataResultOrder(DeviceWebDataResultType.WrongParameter);
                    case HttpStatusCode.InternalServerError:
                        return new DeviceWebDataResultOrder(DeviceWebDataResultType.NoParameter);
                    // A 401 that reaches this point as a WebException is reported the same way as
                    // the converted authorization exception above.
                    case HttpStatusCode.Unauthorized:
                        return new DeviceWebDataResultOrder(DeviceWebDataResultType.Unauthorized);
                    default:
                        return new DeviceWebDataResultOrder(DeviceWebDataResultType.Unknown);
                }

            }
            catch (AggregateException)
            {
                return new DeviceWebDataResultOrder(DeviceWebDataResultType.Unknown);
            }
            catch (TimeoutException)
            {
                // Timeout and cancellation get their own result types here, while the general
                // catch below turns everything else into Unknown.
                return new DeviceWebDataResultOrder(DeviceWebDataResultType.Timeout);
            }
            catch (TaskCanceledException)
            {
                return new DeviceWebDataResultOrder(DeviceWebDataResultType.Canceled);
            }
            catch (Exception e)
            {
                // Only this fallback logs; the failures mapped above are returned without logging.
                Logger?.Error(e, "", "", -1);
                return new DeviceWebDataResultOrder(DeviceWebDataResultType.Unknown);
            }
            // Reached only when no catch returned, so order holds the deserialized body; Map
            // converts the schema type into the client model.
            return new DeviceWebDataResultOrder(DeviceWebDataResultType.OK, order.Map());
        }

        /// <summary>
        /// Checks whether the service knows the number. Success means the body parses as the
        /// boolean true.
        /// </summary>
        public async Task<DeviceWebDataResultType> CheckNumberAsync(
            string                  number, 
            RequestNumberType       type, 
            CancellationToken       ct = default(CancellationToken), 
            int                     timeout = 30000
        ) {
            if (string.IsNullOrEmpty(number))
            {
                throw new ArgumentException(nameof(number));
            }

            var sNumType = type.GetTypeString();
            var url      = $"CheckOrderNumber?number={number}&type={sNumType}";

            WebResponse response;
            try
            {
                var request  = await CreateRequest(url, "GET");
                response = await request
                    .GetResponseAsync(ct)
                    .WithTimeout(timeout)
                    .HandleTimeoutExcetion(request)
                    .HandleHttpStatusCodeException<WebResponse, AlriniaWebserviceAuthorizationException>(
                        HttpStatusCode.Unauthorized)
                    .HandleHttpStatusCodeException<WebResponse, AlriniaWebserviceAuthorizationException>(
                        HttpStatusCode.Forbidden);
            }
            catch (AlriniaWebserviceAuthorizationException)
            {
                return DeviceWebDataResultType.Unauthorized;
            }
            catch (Exception e)
            {
                // Unlike GetAvailableDocsAsync, timeouts, cancellation and HTTP errors all land
                // here, are logged and reported as Unknown.
                Logger?.Error(e, "", "", -1);
                return DeviceWebDataResultType.Unknown;
            }

            // Reading the body is outside the try block, so an exception thrown while reading it
            // reaches the caller.
            var json = await response.GetResponseContentStringAsync();

            // Only "true" counts as OK. "false" or a body that does not parse as a boolean
            // gives NotFound. The response is never disposed.
            if (!bool.TryParse(json, out var wasParsed) || !wasParsed)
            {
                return DeviceWebDataResultType.NotFound;
            }

            return DeviceWebDataResultType.OK;
        }

        /// <summary>
        /// Downloads a file by its absolute URL taken from the document list. CreateRequest uses
        /// a full http or https URL on its own.
        /// </summary>
        public async Task<DeviceWebDataResultDocument> GetDocumentForUrlAsync(
            DeviceWebDataDocumentType webData, 
            CancellationToken         ct = default(CancellationToken), 
            int                       timeout = 30000
        ) {
            if (string.IsNullOrEmpty(webData.Url))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(webData));
            }

            try
            {
                var request = await CreateRequest(webData.Url, "GET");
                // Unlike the other calls, undefined server responses are turned into
                // AlriniaWebserviceException so that a 404 can become NotFound.
                using (var response = await request.GetResponseAsync(ct)
                                                   .HttpRequestWithTimeout(timeout, request)
                                                   .HandleHttpStatusCodeException<WebResponse, AlriniaWebserviceAuthorizationException>(HttpStatusCode.Unauthorized)
                                                   .HandleHttpStatusCodeException<WebResponse, AlriniaWebserviceAuthorizationException>(HttpStatusCode.Forbidden)
                                                   .HandleUndefinedServerResponse())
                {
                    // The content is read inside the using block, so the response is disposed once
                    // it has been read or the read fails.
                    var content = await response.GetResponseContentAsync();
                    return new DeviceWebDataResultDocument(DeviceWebDataResultType.OK, content);
                }
            }
            catch (AlriniaWebserviceException e)
            {
                // For example, a 404 gives NotFound, while a 500 or any other status carried by
                // the exception gives DownloadError.
                return (e.HttpStatusCode == HttpStatusCode.NotFound)
                    ? new DeviceWebDataResultDocument(DeviceWebDataResultType.NotFound)
                    : new DeviceWebDataResultDocument(DeviceWebDataResultType.DownloadError);
            }
            catch (TimeoutException e)
            {
                Logger?.Error(e, "", "", -1);
                return new DeviceWebDataResultDocument(DeviceWebDataResultType.Timeout);
            }
            catch (IOException e)
            {
                Logger?.Error(e, "", "", -1);
                // An IOException, such as one raised while reading the response stream, is
                // reported as SaveError.
                return new DeviceWebDataResultDocument(DeviceWebDataResultType.SaveError);
            }
            catch (Exception e)
            {
                Logger?.Error(e, "", "", -1);
                return new DeviceWebDataResultDocument(DeviceWebDataResultType.Unknown);
            }
        }


        /// <summary>
        /// This member and the next two throw NotSupportedException directly instead of returning a
        /// faulted task, because they are not async methods.
        /// </summary>
        public Task<DeviceWebDataResultSerialinfo> GetSerialInfo(string serialNumber, CancellationToken ct, int timeoutInMilliseconds)
        {
            throw new NotSupportedException();
        }

        public Task<DeviceWebDataResultOpenCRMCase> OpenCRMCase(DeviceWebDataCRMCase crmCase, CancellationToken ct, int timeoutInMilliseconds)
        {
            throw new NotSupportedException();
        }

        public Task<DeviceWebDataResultOrderNumber> GetOrderNumberAsync(string serialNumber, CancellationToken ct, int timeoutInMilliseconds)
        {
            throw new NotSupportedException();
        }

        private async Task SetAuthHeader(WebRequest httpWebRequest)
        {
            // If Token is null, or it returns a null task, token stays null and the header becomes
            // the prefix followed by a space only.
            var tokenTask = Token?.Invoke();
            var token     = tokenTask != null ? await tokenTask : null;
            // Assigning through the indexer replaces any Authorization value already present.
            httpWebRequest.Headers["Authorization"] = $"{ApiKeyPrefix} {token}";
        }

        /// <summary>
        /// Builds an absolute URI by joining the fixed base address and url. An absolute http or
        /// https url is used as it is.
        /// </summary>
        private async Task<WebRequest> CreateRequest(string url, string method)
        {
            if (string.IsNullOrEmpty(url))
            {
                throw new ArgumentException(nameof(url));
            }

            if (string.IsNullOrEmpty(method))
            {
                throw new ArgumentException(nameof(method));
            }

            string baseUrl = "https://devicedata.example/DeviceApp/api/";

            // A url is used as it is only if it parses as absolute with an http or https scheme;
            // an absolute URI with another scheme, such as ftp, is appended to the base address as
            // plain text like a relative path.
            var wrRequest = WebRequestCreator.Create(
                Uri.TryCreate(url, UriKind.Absolute, out var absoluteUri)
                && (absoluteUri.Scheme == Uri.UriSchemeHttp || absoluteUri.Scheme == Uri.UriSchemeHttps)
                    ? absoluteUri
                    : new Uri(baseUrl + url));
            wrRequest.Method = method;
            // Set after the method and before the request is returned, so every request from this
            // factory carries the header.
            await SetAuthHeader(wrRequest);

            return wrRequest;
        }

        /// <summary>
        /// Empty input and JSON that cannot be deserialized both become AlriniaWebserviceException
        /// with status InternalServerError. Other Json exceptions, such as JsonReaderException, are
        /// not converted.
        /// </summary>
        private T DeserializeJson<T>(string data)
        {
            if (string.IsNullOrEmpty(data))
            { 
                throw new AlriniaWebserviceException(HttpStatusCode.InternalServerError);
            }

            T result;
            try
            {
                // A body of the JSON literal null deserializes to default(T) without an exception,
                // so the caller can receive null.
                result = JsonConvert.DeserializeObject<T>(data);
            }
            catch (JsonSerializationException)
            {
                throw new AlriniaWebserviceException(HttpStatusCode.InternalServerError);
            }

            return result;
        }
    }
}
