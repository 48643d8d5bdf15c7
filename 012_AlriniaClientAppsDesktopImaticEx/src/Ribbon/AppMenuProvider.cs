using System.Collections.Generic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Settings;
using ReactiveUI;
using SoftwareTexts = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon
{
    /// <summary>
    /// The ribbon's application menu: the settings window (the base class appends Close).
    /// </summary>
    public class AppMenuProvider : AppMenuProviderBase
    {
        protected override List<ItemButton> CreateButtons()
        {
            return new List<ItemButton>
            {
                new ItemButton(nameof(SoftwareTexts.T_SettingsScreen_Settings_3449), ReactiveCommand.Create(() =>
                {
                    WindowHelper.ShowWindowModal(MainViewModelBase.MainView, new SettingsWindowBase(), new SettingsWindowViewModelBase());
                }))
            };
        }
    }
}
