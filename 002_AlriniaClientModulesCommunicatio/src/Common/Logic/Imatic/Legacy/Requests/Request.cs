using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Threading;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    /// <summary>
    /// Base for legacy requests; the request processor signals CompletedEvent when the reply has
    /// been handled.
    /// </summary>
    public abstract class Request : ICommunicationRequest
    {
        protected Request(RequestType type)
        {
            Type = type;
        }

        /// <summary>
        /// Excluded from ToString so that the wait handle is not serialised.
        /// </summary>
        [JsonIgnore]
        public ManualResetEventSlim CompletedEvent { get; } = new ManualResetEventSlim();

        /// <summary>
        /// When set, the request processor will wait until this timespan has elapsed after the last recieved response.
        /// </summary>
        public TimeSpan? PreferredTimeout { get; set; }

        /// <summary>
        /// The command type the request represents.
        /// </summary>
        public RequestType Type { get;}

        /// <summary>
        /// Produces the exact bytes sent on the link; the mode lets the encoding differ between
        /// operator modes.
        /// </summary>
        internal abstract byte[] Encode(ImaticOperatorMode mode);
        
        /// <summary>
        /// Debug output: indented JSON with nulls left out and enums written as camel-case names.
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
