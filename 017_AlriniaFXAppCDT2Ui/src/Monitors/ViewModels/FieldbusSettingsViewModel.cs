/*
 * Wraps a fieldbus SettingsViewModel in a dialog with commands to reset the settings to defaults
 * and to open a configuration dialog through a callback. Confirming saves the settings first,
 * unless EnableSave is false.
 */
using System;
using Alrinia.Client.Modules.Fieldbus.FX.View.Settings;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
  public class FieldbusSettingsViewModel : BaseWindowViewModel
  {
    private SettingsViewModel _settingsViewModel;
    private Action _showConfigurationDialog;

    public RelayCommand SetDefaultCommand { get; }

    public RelayCommand ShowConfigurationDialogCommand { get; }

    /// <summary>
    /// When this is false, confirming closes the dialog without saving.
    /// </summary>
    public bool EnableSave { get; set; } = true;

    public FieldbusSettingsViewModel(SettingsViewModel settingsViewModel, Action showConfigurationDialog)
    {
      SetDefaultCommand = new RelayCommand(SetDefault);
      ShowConfigurationDialogCommand = new RelayCommand(ShowConfigurationDialog);
      _settingsViewModel = settingsViewModel;
      _showConfigurationDialog = showConfigurationDialog;
    }

    protected void SetDefault()
    {
      _settingsViewModel.Default();
    }

    public void Save()
    {
      if (EnableSave)
      {
        _settingsViewModel.Save();
      }
    }

    public void ShowConfigurationDialog()
    {
      // With no callback supplied, the command does nothing.
      _showConfigurationDialog?.Invoke();
    }

    protected override void CloseOK()
    {
      // Settings are saved before the window closes.
      Save();
      base.CloseOK();
    }
  }
}
