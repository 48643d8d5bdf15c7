using System.Collections.Generic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Status;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.StatusBar
{
    /// <summary>
    /// The main window's status bar. The application adds no status items of its own.
    /// </summary>
    public class StatusBarProvider : StatusBarProviderBase
    {
        protected override List<StatusItemBase> CreateStatusItems()
        {
            return new List<StatusItemBase>();
        }
    }
}
