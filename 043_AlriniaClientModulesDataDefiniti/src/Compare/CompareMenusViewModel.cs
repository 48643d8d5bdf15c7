using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.Compare
{
    /// <summary>
    /// Pairs the current menu with a menu loaded from a file for side-by-side comparison. The
    /// compared menu is owned by this view model and disposed with it; the current menu is not.
    /// </summary>
    public class CompareMenusViewModel : DisposableNotifyObject
    {
        public MenuViewModel Menu { get; }

        public MenuViewModel CompareMenu { get; }

        public CompareMenusViewModel(MenuViewModel menu, MenuViewModel compareMenu)
        {
            Menu = menu;
            CompareMenu = compareMenu;
        }

        protected override void DisposeImpl()
        {
            CompareMenu?.Dispose();
        }
    }
}
