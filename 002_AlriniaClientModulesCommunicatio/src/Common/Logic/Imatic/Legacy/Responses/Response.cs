using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    /// <summary>
    /// Base for legacy responses; Type names the request kind the response answers.
    /// </summary>
    public abstract class Response
    {
        protected Response(RequestType type)
        {
            Type = type;
        }

        public RequestType Type { get; }

        /// <summary>
        /// Debug output in the same form as Request.ToString.
        /// </summary>
        public override string ToString()
        {
            var jsonSetting = new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore,
                Converters = { new StringEnumConverter() { CamelCaseText = true } }
            };

            return JsonConvert.SerializeObject(this, Formatting.Indented, jsonSetting);
        }
    }
}
