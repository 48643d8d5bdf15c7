/*
 * View model of the search window. It only wraps a SearchViewModel built over the given menu view
 * model, and the window's code-behind uses it for its search and navigation commands.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Search;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.Menu.Search
{
    public class SearchWindowViewModel : BaseWindowViewModel
    {
        public SearchViewModel SearchViewModel { get; set; }

        public SearchWindowViewModel(MenuViewModel menuViewModel)
        {
            SearchViewModel = new SearchViewModel(menuViewModel);
        }
    }
}
