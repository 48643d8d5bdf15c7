/*
 * Supplies the tools group of the parameterisation ribbon with one button, which opens the device
 * key dialog modally over the main view. The dialog's view model is built from the shared
 * ParameterisationViewModel. The button can run only while that view model is not busy and its
 * actuator is connected.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Windows;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using MaterialDesignThemes.Wpf;
using ReactiveUI;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Parameterisation
{
    internal class GroupProviderExtras : GroupProviderParameterisationBase
    {
        public GroupProviderExtras(ParameterisationViewModel parameterisationViewModel) : base(
            parameterisationViewModel)
        {
        }

        protected override string GetNameTextId()
        {
            return "T_MenuStrip_Tools_17";
        }

        protected override List<ItemBase> CreateItems()
        {
            // The can-execute value is true only for not busy and connected. For example, (false,
            // true) gives true, while (true, true) or (false, false) gives false. CombineLatest
            // emits nothing until both observables have produced a value.
            return new List<ItemBase>
            {
                new ItemButton("T_ManageDeviceKey",
                ReactiveCommand.CreateFromTask(async () =>
                {
                    try
                    {
                        // Only the OK button is shown. The dialog's result is ignored, and nothing
                        // runs after it closes.
                        DeviceKeyWindow window = new DeviceKeyWindow();
                        DeviceKeyWindowViewModel viewModel = new DeviceKeyWindowViewModel(ParameterisationViewModel);
                        window.ShowOkButton = true;
                        window.ShowCancelButton = false;
                        await WindowHelper.ShowWindowModalAsync(MainViewModelBase.MainView, window, viewModel);
                    }
                    catch (Exception ex)
                    {
                        // A failure while building or showing the dialog is shown to the user and
                        // also logged as fatal. The catch absorbs it, so the command completes
                        // without rethrowing.
                        CopyableMessageBox.Show(Application.Current.MainWindow, ex);
                        Log.Fatal("Error in device key view!", ex);
                    }
                }, ParameterisationViewModel.IsBusyObs
                    .CombineLatest(ParameterisationViewModel.ActuatorViewModel.IsConnectedObs,
                        (isBusy, isConnected) => !isBusy && isConnected)),
                    Drawings.PackIcon(PackIconKind.PhoneKey))
            };
        }
    }
}
