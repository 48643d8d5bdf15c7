/*
 * Records a search in the actuator menu, with the term entered and the number of results found.
 * ToDictionary passes the term through and converts the count with int.ToString, so zero results
 * appear as "0".
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Search In Actuator Menu")]
    public class SearchInActuatorMenuEvent : EventBase
    {
        [DisplayName("Search Term")]
        public string SearchTerm { get; set; }

        [DisplayName("Search Results")]
        public int SearchResults { get; set; }

        /// <summary>
        /// The term is kept exactly as given, with no change of case.
        /// </summary>
        public SearchInActuatorMenuEvent(string searchTerm, int searchResults) : base(nameof(SearchInActuatorMenuEvent))
        {
            SearchTerm = searchTerm;
            SearchResults = searchResults;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(SearchTerm), SearchTerm },
            { nameof(SearchResults), SearchResults.ToString() },
        };
    }
}
