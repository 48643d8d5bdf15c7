using System.Collections.ObjectModel;
using System.Linq;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Common;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center
{
    /// <summary>
    /// Provider for the center area.
    /// </summary>
    public class CenterProviderBase : Provider
    {
        public ObservableCollection<CenterPanel> CenterViews { get; } = new ObservableCollection<CenterPanel>();

        public CenterProviderBase()
        {

        }

        public override void Init()
        {
        }

        /// <summary>
        /// Opens the panel in the center view.
        /// </summary>
        /// <param name="centerPanel"></param>
        public void Open(CenterPanel centerPanel)
        {
            // A panel already present is only selected, so Open never lists the same instance
            // twice.
            if (CenterViews.Contains(centerPanel))
            {
                centerPanel.Select();
                return;
            }

            CenterViews.Add(centerPanel);

            centerPanel.Select();
        }

        /// <summary>
        /// Returns the selected panel.
        /// </summary>
        /// <returns></returns>
        public CenterPanel GetSelected()
        {
            // Returns null when no panel is selected. Nothing here clears other panels'
            // IsSelected, so the first match wins.
            return CenterViews.FirstOrDefault(x => x.IsSelected);
        }
    }
}
