/*
 * Turns device web data requests into calls on the generated API clients and always answers with a
 * result object instead of letting a caught exception escape. Each public method gets a new
 * HttpClient from GetHttpClient, which awaits the GetToken delegate for a bearer token and applies
 * the caller's timeout. The method then makes one call on a client wrapper and maps the reply into
 * a provider result marked OK. The catch blocks turn API errors into a result type chosen by HTTP
 * status, turn cancellation into Timeout or Canceled, and turn anything else into Unknown. The
 * only state shared across calls is the token delegate and the optional logger, both fixed at
 * construction.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.DeviceWebData.Provider.Interfaces;
using Alrinia.Common.DeviceWebData.Provider.Models;
using Alrinia.Common.DeviceWebData.Provider.Results;
using Alrinia.Common.DeviceWebData.Provider.V2.Client;
using Alrinia.Common.DeviceWebData.Provider.V2.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Logger;

namespace Alrinia.Common.DeviceWebData.Provider.V2
{
    public class DeviceWebDataProviderV2 : IDeviceWebDataProvider
    {
        /// <summary>
        /// Invoked once per request and never cached or null-checked. A null delegate throws a
        /// NullReferenceException inside GetHttpClient, and each caller's general catch reports
        /// that as Unknown.
        /// </summary>
        public Func<Task<string>> GetToken { get; }
        /// <summary>
        /// May be null, and every log call uses the null-conditional operator, so a missing logger
        /// only silences logging. Cancellation and timeout paths are never logged, even when a
        /// logger is present.
        /// </summary>
        public ILogger Logger { get; }

        public DeviceWebDataProviderV2(Func<Task<string>> getToken, ILogger logger = null)
        {
            GetToken = getToken;
            Logger = logger;
        }

        public async Task<DeviceWebDataResultOrder> GetAvailableDocsAsync(string orderOrDeviceNo, RequestNumberType numberType,
            DeviceWebDataLanguageEnum lang, CancellationToken ct, int timeoutInMilliseconds)
        {
            try
            {
                using (var httpClient = await GetHttpClient(timeoutInMilliseconds))
                {
                    var availableDocsClient = new AvailableDocsClient(httpClient);
                    // The language is sent as the part of the enum name before its first
                    // underscore, so a member named like "xx_YY" is sent as "xx". A name with no
                    // underscore is sent whole.
                    var res = await availableDocsClient.GetAvailableDocsAsync(orderOrDeviceNo, numberType.GetTypeString(), lang.ToString().Split('_').First(), "1.4.2", ct);
                    // Map converts the API response model into the provider's own order model
                    // before wrapping it as OK.
                    return new DeviceWebDataResultOrder(DeviceWebDataResultType.OK, res.Map());
                }
            }
            catch (ApiException e)
            {
                Logger?.Error(e, "", "", -1);
                // Only 403 becomes Unauthorized in this method. A 401 or 404 falls through to
                // Unknown, unlike GetDocumentForUrlAsync, which maps both of those.
                return e.StatusCode == (int) HttpStatusCode.Forbidden
                    ? new DeviceWebDataResultOrder(DeviceWebDataResultType.Unauthorized)
                    : new DeviceWebDataResultOrder(DeviceWebDataResultType.Unknown);
            }
            catch (TaskCanceledException e)
            {
                // An HttpClient timeout also shows up as a TaskCanceledException. It counts as a
                // timeout when the inner exception is a TimeoutException, or when the caller's
                // token was never cancelled. Example: if ct was cancelled and the inner exception
                // is not a TimeoutException, the result is Canceled. If ct is untouched, the
                // result is Timeout. An inner TimeoutException wins even when ct was also
                // cancelled.
                var isTimeout = e.InnerException is TimeoutException || !ct.IsCancellationRequested;
                return isTimeout ? new DeviceWebDataResultOrder(DeviceWebDataResultType.Timeout) : new DeviceWebDataResultOrder(DeviceWebDataResultType.Canceled);
            }
            catch (Exception e)
            {
                Logger?.Error(e, "", "", -1);
                return new DeviceWebDataResultOrder(DeviceWebDataResultType.Unknown);
            }
        }

        public async Task<DeviceWebDataResultType> CheckNumberAsync(string number, RequestNumberType type, CancellationToken ct, int timeoutInMilliseconds)
        {
            try
            {
                using (var httpClient = await GetHttpClient(timeoutInMilliseconds))
                {
                    var checkOrderNumberClient = new CheckOrderNumberClient(httpClient);
                    var res = await checkOrderNumberClient.GetCheckOrderNumberAsync(number, type.GetTypeString(), ct);
                    // A false answer from the service is reported as Unknown, not as NotFound, so
                    // callers cannot tell a rejected number from other failures by this result
                    // alone.
                    return res ? DeviceWebDataResultType.OK : DeviceWebDataResultType.Unknown;
                }
            }
            catch (ApiException e)
            {
                Logger?.Error(e, "", "", -1);
                // Every API error other than 403 is reported as NotFound here, including
                // server-side errors such as 500.
                return e.StatusCode == (int) HttpStatusCode.Forbidden ? DeviceWebDataResultType.Unauthorized : DeviceWebDataResultType.NotFound;
            }
            catch (TaskCanceledException e)
            {
                var isTimeout = e.InnerException is TimeoutException || !ct.IsCancellationRequested;
                return isTimeout ? DeviceWebDataResultType.Timeout : DeviceWebDataResultType.Canceled;
            }
            catch (Exception e)
            {
                Logger?.Error(e, "", "", -1);
                return DeviceWebDataResultType.Unknown;
            }
        }

        public async Task<DeviceWebDataResultDocument> GetDocumentForUrlAsync(DeviceWebDataDocumentType webData, CancellationToken ct, int timeoutInMilliseconds)
        {
            try
            {
                using (var httpClient = await GetHttpClient(timeoutInMilliseconds))
                {
                    var availableDocsClient = new FileClient(httpClient);
                    // The document is fetched only by its FileKey. The other members of webData
                    // play no part in the request.
                    var res = await availableDocsClient.GetFileAsync(webData.FileKey, ct);
                    return new DeviceWebDataResultDocument(DeviceWebDataResultType.OK, res.FileContents);
                }
            }
            catch (ApiException e)
            {
                Logger?.Error(e, "", "", -1);
                // The int status is cast to HttpStatusCode so it can be matched. Both 401 and 403
                // give Unauthorized, 404 gives NotFound, and any other code gives Unknown.
                return (HttpStatusCode)e.StatusCode switch
                {
                    HttpStatusCode.Forbidden => new DeviceWebDataResultDocument(DeviceWebDataResultType.Unauthorized),
                    HttpStatusCode.Unauthorized => new DeviceWebDataResultDocument(DeviceWebDataResultType.Unauthorized),
                    HttpStatusCode.NotFound => new DeviceWebDataResultDocument(DeviceWebDataResultType.NotFound),
                    _ => new DeviceWebDataResultDocument(DeviceWebDataResultType.Unknown)
                };
            }
            catch (TaskCanceledException e)
            {
                var isTimeout = e.InnerException is TimeoutException || !ct.IsCancellationRequested;
                return isTimeout ? new DeviceWebDataResultDocument(DeviceWebDataResultType.Timeout) : new DeviceWebDataResultDocument(DeviceWebDataResultType.Canceled);
            }
            catch (Exception e)
            {
                Logger?.Error(e, "", "", -1);
                return new DeviceWebDataResultDocument(DeviceWebDataResultType.Unknown);
            }
        }

        public async Task<DeviceWebDataResultSerialinfo> GetSerialInfo(string serialNumber, CancellationToken ct, int timeoutInMilliseconds)
        {
            try
            {
                using (var httpClient = await GetHttpClient(timeoutInMilliseconds))
                {
                    var serialInfoClient = new SerialInfoClient(httpClient);
                    var res = await serialInfoClient.GetSerialInfoAsync(serialNumber, ct);
                    // The five reply fields are copied one by one into the result. A field added
                    // to the reply model is not passed on unless it is added here.
                    return new DeviceWebDataResultSerialinfo(DeviceWebDataResultType.OK, res.SerialNo, res.OrderNo, res.Pos, res.Product, res.Description);
                }
            }
            catch (ApiException e)
            {
                Logger?.Error(e, "", "", -1);
                // Unlike the document download, a 401 here is not matched and ends as Unknown;
                // only 403 and 404 have their own result types.
                return (HttpStatusCode)e.StatusCode switch
                {
                    HttpStatusCode.Forbidden => new DeviceWebDataResultSerialinfo(DeviceWebDataResultType.Unauthorized),
                    HttpStatusCode.NotFound => new DeviceWebDataResultSerialinfo(DeviceWebDataResultType.NotFound),
                    _ => new DeviceWebDataResultSerialinfo(DeviceWebDataResultType.Unknown)
                };
            }
            catch (TaskCanceledException e)
            {
                var isTimeout = e.InnerException is TimeoutException || !ct.IsCancellationRequested;
                return isTimeout ? new DeviceWebDataResultSerialinfo(DeviceWebDataResultType.Timeout) : new DeviceWebDataResultSerialinfo(DeviceWebDataResultType.Canceled);
            }
            catch (Exception e)
            {
                Logger?.Error(e, "", "", -1);
                return new DeviceWebDataResultSerialinfo(DeviceWebDataResultType.Unknown);
            }
        }

        public async Task<DeviceWebDataResultOpenCRMCase> OpenCRMCase(DeviceWebDataCRMCase crmCase, CancellationToken ct, int timeoutInMilliseconds)
        {
            try
            {
                using (var httpClient = await GetHttpClient(timeoutInMilliseconds))
                {
                    var openCaseClient = new CrmOpenCaseClient(httpClient);
                    // The provider's case model is copied field by field into the API request
                    // model. A new field on DeviceWebDataCRMCase reaches the service only if it is
                    // also assigned here.
                    var crmCaseEx = new AddCrmCase
                    {
                        City = crmCase.City,
                        Description = crmCase.Description,
                        Type = crmCase.Type,
                        Company = crmCase.Company,
                        Country = crmCase.Country,
                        Name = crmCase.Name,
                        Mail = crmCase.Mail,
                        Serials = crmCase.Serials,
                        Street = crmCase.Street,
                        Title = crmCase.Title,
                        Zip = crmCase.Zip,
                        ForeName = crmCase.ForeName,
                        CloudID = crmCase.CloudID,
                        ContactID = crmCase.ContactID,
                        CustomerID = crmCase.CustomerID,
                    };

                    var res = await openCaseClient.PostCrmOpenCaseAsync(crmCaseEx, ct);
                    // The reply from the open-case call is passed into the OK result unchanged.
                    return new DeviceWebDataResultOpenCRMCase(DeviceWebDataResultType.OK, res);
                }
            }
            catch (ApiException e)
            {
                Logger?.Error(e, "", "", -1);
                return (HttpStatusCode)e.StatusCode switch
                {
                    HttpStatusCode.Forbidden => new DeviceWebDataResultOpenCRMCase(DeviceWebDataResultType.Unauthorized),
                    HttpStatusCode.NotFound => new DeviceWebDataResultOpenCRMCase(DeviceWebDataResultType.NotFound),
                    _ => new DeviceWebDataResultOpenCRMCase(DeviceWebDataResultType.Unknown)
                };
            }
            catch (TaskCanceledException e)
            {
                var isTimeout = e.InnerException is TimeoutException || !ct.IsCancellationRequested;
                return isTimeout ? new DeviceWebDataResultOpenCRMCase(DeviceWebDataResultType.Timeout) : new DeviceWebDataResultOpenCRMCase(DeviceWebDataResultType.Canceled);
            }
            catch (Exception e)
            {
                Logger?.Error(e, "", "", -1);
                return new DeviceWebDataResultOpenCRMCase(DeviceWebDataResultType.Unknown);
            }
        }

        public async Task<DeviceWebDataResultOrderNumber> GetOrderNumberAsync(string serialNumber, CancellationToken ct, int timeout)
        {
            try
            {
                using (var httpClient = await GetHttpClient(timeout))
                {
                    var client = new OrderNumberClient(httpClient);
                    var res = await client.GetOrderNumberAsync(serialNumber, ct);
                    // The member name OrdnerNumber is used as it stands in the generated reply
                    // model.
                    return new DeviceWebDataResultOrderNumber(DeviceWebDataResultType.OK, res.OrdnerNumber);
                }
            }
            catch (ApiException e)
            {
                Logger?.Error(e, "", "", -1);
                // Any API error, including 403, is reported as NotFound, with no status check.
                // Every failure result from this method carries string.Empty rather than null, so
                // callers can read the number without a null check.
                return new DeviceWebDataResultOrderNumber(DeviceWebDataResultType.NotFound, string.Empty);
            }
            catch (TaskCanceledException e)
            {
                var isTimeout = e.InnerException is TimeoutException || !ct.IsCancellationRequested;
                return isTimeout ? new DeviceWebDataResultOrderNumber(DeviceWebDataResultType.Timeout, string.Empty) : new DeviceWebDataResultOrderNumber(DeviceWebDataResultType.Canceled, string.Empty);
            }
            catch (Exception e)
            {
                Logger?.Error(e, "", "", -1);
                return new DeviceWebDataResultOrderNumber(DeviceWebDataResultType.Unknown, string.Empty);
            }
        }

        /// <summary>
        /// The token delegate is awaited on every call, so each request carries a freshly fetched
        /// token. The caller disposes the client through its using block; a failing token delegate
        /// throws before the client is made, into the caller's try block.
        /// </summary>
        private async Task<HttpClient> GetHttpClient(int timeoutInMilliseconds)
        {
            // The token is awaited before any client exists, so a failing delegate leaves nothing
            // to dispose.
            var token = await GetToken();
            var httpClient = new HttpClient();
            // The token string is placed after the Bearer scheme exactly as the delegate returned
            // it.
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            // HttpClient accepts only a positive timeout or the infinite value. -1 ms equals
            // Timeout.InfiniteTimeSpan and turns the timeout off. Zero or any other negative value
            // makes the setter throw ArgumentOutOfRangeException, which the caller logs and
            // reports as Unknown.
            httpClient.Timeout = TimeSpan.FromMilliseconds(timeoutInMilliseconds);
            return httpClient;
        }
    }
}
