using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon
{
    /// <summary>
    /// The main window's ribbon: the default category with the Start page. Context categories
    /// (actuator, event view, parameterisation) are added by the main view model as their panels
    /// open. The app menu opens the settings; no help menu is used.
    /// </summary>
    public class RibbonProvider : RibbonProviderBase
    {
        /// <summary>
        /// The main view model links context categories into the categories provider as soon as
        /// panels open, so the ribbon is built when the provider is created.
        /// </summary>
        public RibbonProvider()
        {
            Init();
        }

        protected override CategoriesProviderBase CreateCategoriesProvider()
        {
            return new CategoriesProvider();
        }

        protected override AppMenuProviderBase CreateAppMenuProvider()
        {
            return new AppMenuProvider();
        }

        protected override HelpMenuProviderBase CreateHelpMenuProvider()
        {
            return null;
        }
    }
}
