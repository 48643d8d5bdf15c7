/*
 * Describes one hit of a menu search: the menu item, whether it matched, and for each searched
 * field a list of text pieces each marked as matching or not. ValueListMatches holds one such list
 * per value-list entry.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Search
{
    public class SearchResultItem
    {
        public bool IsMatch { get; set; }
        public List<MatchingText> DataObjectIdMatches { get; set; }
        public List<MatchingText> DataObjectTextIdMatches { get; set; }
        public List<MatchingText> DesignationMatches { get; set; }
        public List<MatchingText> DescriptionMatches { get; set; }
        public List<MatchingText> ValueMatches { get; set; }
        public List<List<MatchingText>> ValueListMatches { get; set; }
        public MenuItem MenuItem { get; set; }
    }
}
