using System.Collections.Generic;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Default.Start;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon
{
    /// <summary>
    /// The always-visible category; its only page is Start.
    /// </summary>
    public class DefaultCategoryProvider : CategoryProvider
    {
        protected override List<PageProvider> CreatePageProviders()
        {
            return new List<PageProvider>
            {
                new PageProviderStart()
            };
        }
    }
}
