/*
 * Logs a device search: the connection medium used and how many devices were listed, as two string
 * entries.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when the user is presented with a list of devices.]
    /// </summary>
    [DisplayName("Device Search")]
    public class DeviceSearchEvent : EventBase
    {
        [DisplayName("Connection Medium")]
        public AlriniaConnectionMedium ConnectionMedium { get; set; }
        
        [DisplayName("Search Results")]
        public int SearchResults { get; set; }
        
        /// <summary>
        /// No check is made on searchResults, so any int, including zero or a negative value, is
        /// stored.
        /// </summary>
        public DeviceSearchEvent(AlriniaConnectionMedium connectionMedium, int searchResults)
            : base(nameof(DeviceSearchEvent))
        {
            ConnectionMedium = connectionMedium;
            SearchResults = searchResults;
        }
        
        public override Dictionary<string, string> ToDictionary()
        {
            // The medium is written as its member name and the count as decimal text, e.g. 0
            // becomes "0".
            return new Dictionary<string, string>
            {
                {nameof(ConnectionMedium), ConnectionMedium.ToString()},
                {nameof(SearchResults), SearchResults.ToString()}
            };
        }
    }
}
