namespace Alrinia.Client.Modules.Cloud.Common.Logic.Provider.V2.Client
{
    using System = global::System;

    /// <summary>
    /// Client of the cloud web service V2: construction, base URL, JSON settings and the response
    /// reading every operation shares.
    /// </summary>
    public partial class CloudClientV2Generated : global::Alrinia.Common.Cloud.Provider.DataContracts.ICloudClientV2Generated
    {
        private const string DefaultBaseUrl = "https://api.cloud-service.example/v2/";

        private string _baseUrl;
        private global::System.Net.Http.HttpClient _httpClient;
        private static global::System.Lazy<global::Newtonsoft.Json.JsonSerializerSettings> _settings = new global::System.Lazy<global::Newtonsoft.Json.JsonSerializerSettings>(CreateSerializerSettings, true);
        private global::Newtonsoft.Json.JsonSerializerSettings _instanceSettings;

        public CloudClientV2Generated(global::System.Net.Http.HttpClient httpClient)
        {
            BaseUrl = DefaultBaseUrl;
            _httpClient = httpClient;
            Initialize();
        }

        private static global::Newtonsoft.Json.JsonSerializerSettings CreateSerializerSettings()
        {
            var settings = new global::Newtonsoft.Json.JsonSerializerSettings();
            UpdateJsonSerializerSettings(settings);
            return settings;
        }

        /// <summary>
        /// The base URL every route is appended to; a missing trailing '/' is added, so
        /// "https://host/v2" and "https://host/v2/" address the same routes.
        /// </summary>
        public string BaseUrl
        {
            get { return _baseUrl; }
            set
            {
                _baseUrl = value;
                if (!string.IsNullOrEmpty(_baseUrl) && !_baseUrl.EndsWith("/"))
                    _baseUrl += '/';
            }
        }

        protected global::Newtonsoft.Json.JsonSerializerSettings JsonSerializerSettings { get { return _instanceSettings ?? _settings.Value; } }

        static partial void UpdateJsonSerializerSettings(global::Newtonsoft.Json.JsonSerializerSettings settings);

        partial void Initialize();

        /// <summary>
        /// When true, a response body is read whole as text before it is deserialized, so the
        /// text is available to exceptions; otherwise it is deserialized from the stream.
        /// </summary>
        public bool ReadResponseAsString { get; set; }

        protected struct ObjectResponseResult<T>
        {
            public ObjectResponseResult(T responseObject, string responseText)
            {
                this.Object = responseObject;
                this.Text = responseText;
            }

            public T Object { get; }

            public string Text { get; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private static global::System.Threading.Tasks.Task<string> ReadAsStringAsync(global::System.Net.Http.HttpContent content, global::System.Threading.CancellationToken cancellationToken)
        {
            return content.ReadAsStringAsync(cancellationToken);
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private static global::System.Threading.Tasks.Task<global::System.IO.Stream> ReadAsStreamAsync(global::System.Net.Http.HttpContent content, global::System.Threading.CancellationToken cancellationToken)
        {
            return content.ReadAsStreamAsync(cancellationToken);
        }

        /// <summary>
        /// Deserializes the body as JSON into T. A body that is not valid JSON for T throws
        /// ApiException with the response's status code.
        /// </summary>
        protected virtual async global::System.Threading.Tasks.Task<ObjectResponseResult<T>> ReadObjectResponseAsync<T>(global::System.Net.Http.HttpResponseMessage response, global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>> headers, global::System.Threading.CancellationToken cancellationToken)
        {
            if (response == null || response.Content == null)
            {
                return new ObjectResponseResult<T>(default(T), string.Empty);
            }

            if (ReadResponseAsString)
            {
                var responseText = await ReadAsStringAsync(response.Content, cancellationToken).ConfigureAwait(false);
                try
                {
                    var typedBody = global::Newtonsoft.Json.JsonConvert.DeserializeObject<T>(responseText, JsonSerializerSettings);
                    return new ObjectResponseResult<T>(typedBody, responseText);
                }
                catch (global::Newtonsoft.Json.JsonException exception)
                {
                    var message = "Could not deserialize the response body string as " + typeof(T).FullName + ".";
                    throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException(message, (int)response.StatusCode, responseText, headers, exception);
                }
            }
            else
            {
                try
                {
                    using (var responseStream = await ReadAsStreamAsync(response.Content, cancellationToken).ConfigureAwait(false))
                    using (var streamReader = new global::System.IO.StreamReader(responseStream))
                    using (var jsonTextReader = new global::Newtonsoft.Json.JsonTextReader(streamReader))
                    {
                        var serializer = global::Newtonsoft.Json.JsonSerializer.Create(JsonSerializerSettings);
                        var typedBody = serializer.Deserialize<T>(jsonTextReader);
                        return new ObjectResponseResult<T>(typedBody, string.Empty);
                    }
                }
                catch (global::Newtonsoft.Json.JsonException exception)
                {
                    var message = "Could not deserialize the response body stream as " + typeof(T).FullName + ".";
                    throw new global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException(message, (int)response.StatusCode, string.Empty, headers, exception);
                }
            }
        }

        /// <summary>
        /// Formats a route or query value: enums by their EnumMember name, booleans as "true" /
        /// "false", byte arrays as Base64, collections comma-joined, anything else with the given
        /// culture.
        /// </summary>
        private string ConvertToString(object value, global::System.Globalization.CultureInfo cultureInfo)
        {
            if (value == null)
            {
                return "";
            }

            if (value is global::System.Enum)
            {
                var name = global::System.Enum.GetName(value.GetType(), value);
                if (name != null)
                {
                    var field = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(value.GetType()).GetDeclaredField(name);
                    if (field != null)
                    {
                        var attribute = global::System.Reflection.CustomAttributeExtensions.GetCustomAttribute(field, typeof(global::System.Runtime.Serialization.EnumMemberAttribute))
                            as global::System.Runtime.Serialization.EnumMemberAttribute;
                        if (attribute != null)
                        {
                            return attribute.Value != null ? attribute.Value : name;
                        }
                    }

                    var converted = global::System.Convert.ToString(global::System.Convert.ChangeType(value, global::System.Enum.GetUnderlyingType(value.GetType()), cultureInfo));
                    return converted == null ? string.Empty : converted;
                }
            }
            else if (value is bool)
            {
                return global::System.Convert.ToString((bool)value, cultureInfo).ToLowerInvariant();
            }
            else if (value is byte[])
            {
                return global::System.Convert.ToBase64String((byte[])value);
            }
            else if (value is string[])
            {
                return string.Join(",", (string[])value);
            }
            else if (value.GetType().IsArray)
            {
                var valueArray = (global::System.Array)value;
                var valueTextArray = new string[valueArray.Length];
                for (var i = 0; i < valueArray.Length; i++)
                {
                    valueTextArray[i] = ConvertToString(valueArray.GetValue(i), cultureInfo);
                }
                return string.Join(",", valueTextArray);
            }

            var result = global::System.Convert.ToString(value, cultureInfo);
            return result == null ? "" : result;
        }
    }
}
