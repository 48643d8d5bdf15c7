using System.Collections.Generic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Status;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.StatusBar
{
    /// <summary>
    /// The main window's status bar. The application adds no status items of its own.
    /// </summary>
    public class StatusBarProvider : StatusBarProviderBase
    {
        /// <summary>
        /// The status bar items exist as soon as the provider is created.
        /// </summary>
        public StatusBarProvider()
        {
            Init();
        }

        protected override List<StatusItemBase> CreateStatusItems()
        {
            return new List<StatusItemBase>();
        }
    }
}
