/*
 * Start ribbon page that lists its connection, miscellaneous and service groups in that order.
 */
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Default.Start
{
    public class PageProviderStart : PageProvider
    {
        protected override string GetNameTextId()
        {
            return "T_Ribbon_Start";
        }

        /// <summary>
        /// New group instances are built on each call, and the list order sets the order of the
        /// groups on the page.
        /// </summary>
        protected override System.Collections.Generic.List<GroupProvider> CreateGroupProviders()
        {
            return new System.Collections.Generic.List<GroupProvider>
            {
                new GroupProviderConnections(), 
                new GroupProviderOthers(),
                new GroupProviderService()
            };
        }
    }
}
