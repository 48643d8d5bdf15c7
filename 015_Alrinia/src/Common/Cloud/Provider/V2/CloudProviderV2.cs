/*
 * Base for the V2 cloud providers: it keeps a token callback and an optional base URL, and turns
 * them into a new generated API client on request. GetCloudClientAsync creates a new HttpClient
 * with a timeout and, when a callback exists, a bearer header from awaiting it, then wraps that in
 * CloudClientV2. GetError translates exceptions from those calls into ECloudResult values, mapping
 * the HTTP status codes carried by ApiException.
 */
using Alrinia.Common.Cloud.Provider.Enums;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Alrinia.Common.Cloud.Provider.V2
{
    public class CloudProviderV2
    {
        private Func<Task<string>> GetToken { get; }
        public string BaseUrl { get; }
        /// <summary>
        /// Used when no timeout is passed: 60 * 1000 = 60000 ms, one minute.
        /// </summary>
        private int DefaultTimeoutInMilliSeconds => 60 * 1000;

        /// <summary>
        /// Both arguments may be null: a null callback sends requests without an Authorization
        /// header, and a null URL leaves the client's own base URL in place.
        /// </summary>
        public CloudProviderV2(Func<Task<string>> getToken, string baseUrl = null)
        {
            GetToken = getToken;

            BaseUrl = baseUrl;
        }

        /// <summary>
        /// Each call builds a new client and awaits the token callback again, so a token that
        /// changed since the last call is picked up.
        /// </summary>
        protected async Task<Client.CloudClientV2> GetCloudClientAsync(int? timeOutInMilliSeconds = null)
        {
            Client.CloudClientV2 client = new Client.CloudClientV2(await GetHttpClientAsync(timeOutInMilliSeconds));

            if (BaseUrl != null)
            {
                client.BaseUrl = BaseUrl;
            }

            return client;
        }

        protected static ECloudResult GetError(Exception ex)
        {
            // Any exception that is not an ApiException, including null, maps to UnknownError
            // without further checks.
            if (!(ex is DataContracts.ApiException apiException))
            {
                return ECloudResult.UnknownError;
            }

            switch (apiException.StatusCode)
            {
                case 0: //request timeout
                    return ECloudResult.Timeout;
                // 200, 201 and 204 all count as success, so the caller gets OK even though an
                // exception was thrown.
                case (int)HttpStatusCode.OK:
                    return ECloudResult.OK;
                case (int)HttpStatusCode.Created:
                    return ECloudResult.OK;
                case (int)HttpStatusCode.NoContent:
                    return ECloudResult.OK;
                case (int)HttpStatusCode.BadRequest:
                    return ECloudResult.BadRequest;
                case (int)HttpStatusCode.Unauthorized:
                    return ECloudResult.UserIsNotAuthenticated;
                case (int)HttpStatusCode.Forbidden:
                    return ECloudResult.UserIsNotAuthorized;
                case (int)HttpStatusCode.NotFound:
                    return ECloudResult.NotFound;
                // 406 is read as the uploaded file's extension not matching its content.
                case (int)HttpStatusCode.NotAcceptable:
                    return ECloudResult.FileExtensionNotMatchingContent;
                case (int)HttpStatusCode.Conflict:
                    return ECloudResult.Conflict;
                case (int)HttpStatusCode.InternalServerError:
                    return ECloudResult.InternalServerError;
                // Any other code, for example 429 or 503, becomes UnknownStatusCode.
                default:
                    return ECloudResult.UnknownStatusCode;
            }
        }

        private async Task<HttpClient> GetHttpClientAsync(int? timeOutInMilliSeconds = null)
        {
            // Example: passing 5000 gives a 5 s timeout; passing null falls back to 60 s.
            HttpClient httpClient = new HttpClient
            {
                Timeout = TimeSpan.FromMilliseconds(timeOutInMilliSeconds ?? DefaultTimeoutInMilliSeconds)
            };

            if (GetToken != null)
            {
                // The callback is awaited once per HttpClient; if it throws, client creation fails
                // and the exception reaches the caller of GetCloudClientAsync.
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(
                    "Bearer",
                    await GetToken.Invoke());
            }

            return httpClient;
        }
    }
}
