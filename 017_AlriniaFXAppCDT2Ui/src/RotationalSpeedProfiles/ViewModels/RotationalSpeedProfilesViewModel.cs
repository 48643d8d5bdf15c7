/*
 * Holds the rotational speed profile window. The constructor creates the service settings and
 * chooses one pair of direction view models, open-to-close and close-to-open, to match the input
 * type. Init then loads each of them with its direction's settings. Settings are written through
 * WriteAllCmd or after confirmation on cancel. When the view closes, the settings and both
 * children are disposed.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Models;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.ViewModels;

public class RotationalSpeedProfilesViewModel : BaseWindowViewModel
{
    private RelayCommand? _writeAllCmd;

    public RotationalSpeedProfilesService Service { get; }
    
    public DirectionViewModelBase OpenToCloseViewModel { get; }
    public DirectionViewModelBase CloseToOpenViewModel { get; }

    /// <summary>
    /// Built lazily once. IsBusy covers the write and, through the can-execute check, blocks a
    /// second run; the command is enabled only when settings exist and have changed.
    /// </summary>
    public RelayCommand WriteAllCmd => this._writeAllCmd ??= new RelayCommand(
        async () =>
        {
            this.IsBusy = true;
            await this.Service.Settings!.WriteSettings();
            this.IsBusy = false;
        },
        () => !this.IsBusy && this.Service.Settings != null && this.Service.Settings.SettingsChanged);

    public RotationalSpeedProfilesViewModel(RotationalSpeedProfilesService service)
    {
        this.Service = service;

        // If settings cannot be created, the constructor returns early and both direction view
        // models stay unset.
        if (!this.Service.CreateSettings())
        {
            return;
        }

        // Both directions share the same service and view, and always use the same class, chosen
        // by the input type.
        if (this.Service.Settings!.RotationalInputType == RotationalInputType.Speed)
        {
            this.OpenToCloseViewModel = new DirectionViewModelSpeed(service, this.View);
            this.CloseToOpenViewModel = new DirectionViewModelSpeed(service, this.View);
        }
        else if (this.Service.Settings!.RotationalInputType == RotationalInputType.OperatingTime)
        {
            this.OpenToCloseViewModel = new DirectionViewModelOperatingTime(service, this.View);
            this.CloseToOpenViewModel = new DirectionViewModelOperatingTime(service, this.View);
        }
        else if (this.Service.Settings!.RotationalInputType == RotationalInputType.Percent)
        {
            this.OpenToCloseViewModel = new DirectionViewModelPercent(service, this.View);
            this.CloseToOpenViewModel = new DirectionViewModelPercent(service, this.View);
        }
    }


    public async Task<bool> Init()
    {
        // Invalid settings return false before either direction is initialised.
        if (!this.Service.Settings!.IsValid)
        {
            return false;
        }
        
        await this.OpenToCloseViewModel.Init(Service.Settings.RotationalInputType, this.Service.Settings.SettingsOpenToClose);
        await this.CloseToOpenViewModel.Init(Service.Settings.RotationalInputType, this.Service.Settings.SettingsCloseToOpen);

        return true;
    }
    
    /// <inheritdoc />
    protected override async void CloseCancel()
    {
        if (this.Service.Settings!.SettingsChanged)
        {
            // Cancel keeps the window open. Yes waits for the write to finish before closing. No
            // closes without saving.
            MessageBoxResult res = MessageBoxEx.Show(this.View, SoftwareTexts.T_RotationalSpeedProfiles_DoYouWantToSaveSettings, SoftwareTexts.T_AccountEditWindow_SaveChanges, MessageBoxButton.YesNoCancel);
            if (res == MessageBoxResult.Cancel)
            {
                return;
            }
            else if (res == MessageBoxResult.Yes)
            {
                this.IsBusy = true;
                await this.Service.Settings!.WriteSettings();
                this.IsBusy = false;
            }
        }
        
        base.CloseCancel();
    }

    /// <inheritdoc />
    protected override void OnViewClosed()
    {
        // The service's settings are released before the two direction view models are disposed.
        this.Service.DisposeSettings();

        this.OpenToCloseViewModel.Dispose();
        this.CloseToOpenViewModel.Dispose();
    }
}
