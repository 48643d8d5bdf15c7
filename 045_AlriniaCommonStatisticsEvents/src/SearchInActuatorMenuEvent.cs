/*
 * Records a search in the actuator menu with the term typed and the number of results found.
 */
#nullable enable
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Search In Actuator Menu")]
    public class SearchInActuatorMenuEvent : EventBase
    {
        [DisplayName("Search Term")]
        public string SearchTerm { get; set; }

        [DisplayName("Search Results")]
        public int SearchResults { get; set; }

        /// <summary>
        /// The term is stored as typed with no case change, so "Valve" and "valve" stay distinct.
        /// </summary>
        public SearchInActuatorMenuEvent(string searchTerm, int searchResults)
            : base("SearchInActuatorMenuEvent")
        {
            SearchTerm = searchTerm;
            SearchResults = searchResults;
        }

        /// <summary>
        /// The result count becomes text through int.ToString; for example, 7 becomes "7".
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(SearchTerm), SearchTerm},
                {nameof(SearchResults), SearchResults.ToString()}
            };
        }
    }
}
