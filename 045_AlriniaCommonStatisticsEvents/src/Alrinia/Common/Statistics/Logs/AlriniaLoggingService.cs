/*
 * Posts log records for one application to a statistics server. SendServiceLog and SendAppLog each
 * build a Log or an AppLog, serialize it as JSON and post it to API_BASE_URL plus /servicelog or
 * /applog, with the API key in a header. Both return success as a bool instead of throwing.
 * Service logs take the user per call, while app logs take user, device and session from the
 * instance. Each instance creates and owns an HttpClient, which Dispose releases.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Alrinia.Common.Statistics.Models;
using System.Collections.Generic;

namespace Alrinia.Common.Statistics.Logs
{
    public class AlriniaLoggingService
    {
        private readonly AlriniaApplication _application;
        private readonly string _apiKey;
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Address of the statistics server that every log is posted to; set it before sending.
        /// </summary>
        public static string API_BASE_URL { get; set; } = "https://stats.example";

        public string DeviceId { get; }
        public string UserId { get; }
        public string SessionId { get; }

        public AlriniaLoggingService(AlriniaApplication application, string apiKey, string deviceId, string userId, string sessionId)
        {
            _application = application;
            _apiKey = apiKey;
            _httpClient = new HttpClient();
            DeviceId = deviceId;
            UserId = userId;
            SessionId = sessionId;
        }

        /// <summary>
        /// UserId is never set here, so every AppLog from such an instance carries a null UserId.
        /// Service logs are unaffected because they take the user per call.
        /// </summary>
        public AlriniaLoggingService(AlriniaApplication application, string apiKey, string deviceId, string sessionId)
        {
            _application = application;
            _apiKey = apiKey;
            _httpClient = new HttpClient();
            DeviceId = deviceId;
            SessionId = sessionId;
        }

        /// <summary>
        /// Fields left null are posted as null. Any exception while building or sending is printed
        /// to the console and turned into false, so false covers both a non-success status and a
        /// transport failure.
        /// </summary>
        public async Task<bool> SendServiceLog(
            AlriniaLogLevel alriniaLogLevel,
            string userId = null,
            string methodName = null,
            Dictionary<string, string> properties = null,
            string ipAddress = null,
            string response = null)
        {
            try
            {
                var log = CreateBasicLog(
                    alriniaLogLevel, 
                    userId, 
                    methodName, 
                    properties, 
                    ipAddress, 
                    response
                );

                // Plain concatenation, so a base address ending in a slash gives a double slash
                // before servicelog.
                var baseUrl = API_BASE_URL + "/servicelog";

                var request = new HttpRequestMessage(HttpMethod.Post, baseUrl)
                {
                    Content = JsonContent.Create(log)
                };  
                
                request.Headers.Add("X-Statistics-Api-Key", _apiKey);
                
                var response1 = await _httpClient.SendAsync(request);

                System.Console.WriteLine("SendServiceLog result: " + response1.StatusCode + " - " + baseUrl);
                
                // True only for 2xx status codes; the response body is not read.
                return response1.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
                return false;
            }
        }
    
        /// <summary>
        /// Builds the properties map by reflection over the static type T, not the runtime type,
        /// then delegates to the other overload. Each public instance property becomes a key
        /// holding its value's ToString, and a null value gives an empty string. With T as object
        /// the map is empty. This runs outside any try, so a getter that throws reaches the caller
        /// instead of yielding false.
        /// </summary>
        public Task<bool> SendServiceLog<T>(
            AlriniaLogLevel alriniaLogLevel,
            T propertiesObject,
            string userId = null,
            string methodName = null,
            string ipAddress = null,
            string response = null)
        {
            var properties = typeof(T)
                .GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .ToDictionary(
                    p => p.Name,
                    p => p.GetValue(propertiesObject)?.ToString() ?? string.Empty);

            return SendServiceLog(alriniaLogLevel, userId, methodName, properties, ipAddress, response);
        }

        /// <summary>
        /// Failures return false with nothing printed. eventTimestamp stays null unless given,
        /// while the inherited Timestamp is set to UTC now when the AppLog is built.
        /// </summary>
        public async Task<bool> SendAppLog(
            AlriniaLogLevel alriniaLogLevel,
            string methodName = null,
            Dictionary<string, string> properties = null,
            string ipAddress = null,
            string response = null,
            DateTime? eventTimestamp = default
        )
        {
            try
            {
                var log = CreateAppLog(
                    alriniaLogLevel,
                    methodName,
                    properties,
                    ipAddress,
                    response,
                    eventTimestamp
                );

                var request = new HttpRequestMessage(HttpMethod.Post, API_BASE_URL + "/applog")
                {
                    Content = JsonContent.Create(log)
                };
                
                request.Headers.Add("X-Statistics-Api-Key", _apiKey);

                var response1 = await _httpClient.SendAsync(request);
                return response1.IsSuccessStatusCode;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
            _httpClient?.Dispose();
        }

        /// <summary>
        /// Builds the service-log payload; the instance's DeviceId and SessionId are not included.
        /// </summary>
        private Log CreateBasicLog(
            AlriniaLogLevel alriniaLogLevel,
            string userId = null,
            string methodName = null,
            Dictionary<string, string> properties = null,
            string ipAddress = null,
            string response = null)
        {
            return new Log
            {
                AlriniaLogLevel = alriniaLogLevel,
                ApplicationId = _application,
                UserId = userId,
                MethodName = methodName,
                Properties = properties,
                IpAddress = ipAddress,
                Response = response
            };
        }

        /// <summary>
        /// The identity fields come from the instance, not from parameters.
        /// </summary>
        private AppLog CreateAppLog(
            AlriniaLogLevel alriniaLogLevel,
            string methodName = null,
            Dictionary<string, string> properties = null,
            string ipAddress = null,
            string response = null,
            DateTime? eventTimestamp = default
        )
        {
            return new AppLog
            {
                AlriniaLogLevel = alriniaLogLevel,
                ApplicationId = _application,
                UserId = UserId,
                MethodName = methodName,
                Properties = properties,
                IpAddress = ipAddress,
                Response = response,
                SessionId = SessionId,
                DeviceId = DeviceId,
                EventTimestamp = eventTimestamp
            };
        }
    }

    /// <summary>
    /// Payload posted as JSON. The level defaults to Info and Timestamp to the UTC time of
    /// construction, so both are filled even when a caller leaves them unset.
    /// </summary>
    public class Log
    {
        public AlriniaApplication ApplicationId { get; set; }
        public AlriniaLogLevel AlriniaLogLevel { get; set; } = AlriniaLogLevel.Info;
        public string UserId { get; set; }
        public string MethodName { get; set; }
        public DateTime Timestamp { get; set; } = DateTime.UtcNow;
        public Dictionary<string, string> Properties { get; set; }
        public string IpAddress { get; set; }
        public string Response { get; set; }
    }

    public class AppLog : Log
    {
        public string SessionId { get; set; }
        public string DeviceId { get; set; }
        
        /// <summary>
        /// Optional time of the logged event itself, separate from the inherited Timestamp.
        /// </summary>
        public DateTime? EventTimestamp { get; set; }
    }
}
