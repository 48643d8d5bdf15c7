/*
 * Bundles a journal item with a tab item type in two settable properties.
 */
using Alrinia.FX.App.CDT2.Ui.Journal;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration
{
    public class JournalDoubleClickInfo
    {
        public TabItemType TabItemType { get; set; }
        public JournalItem JournalItem { get; set; }
    }
}
