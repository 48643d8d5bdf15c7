using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Search;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Xunit;

namespace Alrinia.Tests.DataDefinitionBase
{
    public class MenuSearchTests
    {
        private static MenuItem Item() => new MenuItemCommand(7, "PRM_12_prm", "T_Cmd", null, ProductType.AC2);

        [Fact]
        public void SearchSplitsTheIdIntoMatchingFragments()
        {
            var result = Item().GetMatches("prm", new[] { SearchOption.SearchInObjectIds });

            Assert.True(result.IsMatch);
            Assert.Equal(new[] { "PRM", "_12_", "prm" }, result.DataObjectIdMatches.Select(x => x.Text));
            Assert.Equal(new[] { true, false, true }, result.DataObjectIdMatches.Select(x => x.IsMatch));
        }

        [Theory]
        [InlineData("prm", SearchOption.MatchWholeWord, false)]
        [InlineData("PRM_12", SearchOption.MatchWholeWord, false)]
        [InlineData("PRM_12_prm", SearchOption.MatchWholeWord, true)]
        [InlineData("prm_12", SearchOption.MatchCase, false)]
        public void MatchOptionsNarrowTheSearch(string text, SearchOption option, bool match)
        {
            var result = Item().GetMatches(text, new[] { SearchOption.SearchInObjectIds, option });

            Assert.Equal(match, result.IsMatch);
        }

        [Fact]
        public void TextTypesNotSelectedAreNotSearched()
        {
            var result = Item().GetMatches("PRM", new[] { SearchOption.SearchInDesignation });

            Assert.False(result.IsMatch);
            Assert.Single(result.DataObjectIdMatches);
        }
    }
}
