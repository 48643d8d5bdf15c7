/*
 * Logs a device search by connection medium, with the number of results it returned.
 */
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Device Search")]
    public class DeviceSearchEvent : EventBase
    {  
        [DisplayName("Connection Medium")]
        public AlriniaConnectionMedium ConnectionMedium { get; set; }

        [DisplayName("Search Results")]
        public int SearchResults { get; set; }
        
        /// <summary>
        /// The result count is an int with no check, so a negative value passes through unchanged.
        /// </summary>
        public DeviceSearchEvent(AlriniaConnectionMedium connectionMedium, int searchResults) : base("DeviceSearchEvent")
        {
            ConnectionMedium = connectionMedium;
            SearchResults = searchResults;
        }
        
        /// <summary>
        /// The medium is sent by name, for example "Modbus", and the count as decimal text, for
        /// example "0" for an empty search.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "ConnectionMedium", ConnectionMedium.ToString() },
                { "SearchResults", SearchResults.ToString() }
            };
        }
    }
}
