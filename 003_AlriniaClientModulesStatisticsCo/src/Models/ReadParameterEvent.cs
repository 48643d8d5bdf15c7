/*
 * Records reading one parameter, identified only by its ID string. ToDictionary passes that string
 * through unchanged under the key ParameterId, even when it is null.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Read Parameter")]
    public class ReadParameterEvent : EventBase
    {
        [DisplayName("Parameter ID")]
        public string ParameterId { get; set; }

        /// <summary>
        /// The ID is stored as given, without validation.
        /// </summary>
        public ReadParameterEvent(string parameterId) : base(nameof(ReadParameterEvent))
        {
            ParameterId = parameterId;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(ParameterId), ParameterId }
        };
    }
}
