/*
 * Statistic event with no data of its own: the constructor passes only the class name to
 * EventBase, and ToDictionary returns a new empty dictionary.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Write All Modified Parameters")]
    public class WriteAllModifiedParametersEvent : EventBase
    {
        public WriteAllModifiedParametersEvent() : base(nameof(WriteAllModifiedParametersEvent))
        {

        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>();
        }
    }
}
