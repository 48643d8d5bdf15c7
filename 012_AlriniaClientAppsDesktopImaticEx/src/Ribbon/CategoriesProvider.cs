using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon
{
    /// <summary>
    /// Provides the ribbon's default category; context categories are added and removed at run time.
    /// </summary>
    public class CategoriesProvider : CategoriesProviderBase
    {
        protected override CategoryProvider CreateDefaultCategoryProvider()
        {
            return new DefaultCategoryProvider();
        }
    }
}
