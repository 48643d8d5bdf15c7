/*
 * Records reading the parameters in a branch and carries no payload. ToDictionary returns a new
 * empty dictionary on each call.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Read Parameters In Branch")]
    public class ReadParametersInBranchEvent : EventBase
    {
        public ReadParametersInBranchEvent(string name) : base(nameof(ReadParametersInBranchEvent))
        {
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>()
        {

        };
    }
}
