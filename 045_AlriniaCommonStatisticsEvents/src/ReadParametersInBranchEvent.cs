/*
 * Marks a read of parameters in a branch. The event carries no properties and ToDictionary returns
 * an empty dictionary, so only the name passed to the base class identifies it.
 */
using Alrinia.Common.Statistics.Attributes;
using System.Collections.Generic;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Read Parameters In Branch")]
    public class ReadParametersInBranchEvent : EventBase
    {
        public ReadParametersInBranchEvent(string name) : base("ReadParametersInBranchEvent")
        {

        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {

            };
        }
    }
}
