using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.FX.App.Common.Ui.Settings;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    /// <summary>
    /// About dialog: the program's name and version.
    /// </summary>
    public class AboutWindowViewModel : BaseWindowViewModel
    {
        public string Title => SoftwareTexts.T_MenuStrip_AboutCDT_35;

        public string ProductName => "CDT2";

        public string Version => ApplicationWideSettings.Instance.ApplicationInfoVersion;
    }
}
