/*
 * Builds the asset-management ribbon group for an actuator. It has one button that starts
 * parameterization through the actuator's command service, and two buttons that open modal windows
 * for uploading and downloading parameters. Both window buttons follow the same steps: pause the
 * actuator's polling, show the window over the main view, then resume polling. Whether they are
 * enabled follows the actuator's connection state and is delivered on the main-thread scheduler.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System;
using System.Reactive;
using System.Reactive.Linq;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.Parameterization;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using MaterialDesignThemes.Wpf;
using ReactiveUI;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Actuator;

public class GroupProviderAssetManagement(CenterPanelActuator centerPanelActuator) : GroupProviderActuatorBase(centerPanelActuator)
{
    /// <summary>
    /// These hold references to the created buttons and are assigned again on every CreateItems
    /// call.
    /// </summary>
    private ItemButton _parameterizationButton;
    private ItemButton _parameterUploadButton;
    private ItemButton _parameterDownloadButton;

    protected override string GetNameTextId()
    {
        return "T_MenuStrip_AssetManagement_1150";
    }

    protected override List<ItemBase> CreateItems()
    {
        _parameterizationButton = new ItemButton(
            "T_Ribbon_Parameterization",
            CenterPanelActuator.ActuatorViewModel.ActuatorCommandService.StartParameterizationCommand,
            Drawings.PackIcon(PackIconKind.Tune));


        // The can-execute stream combines the connection flag with the user level of the latest
        // actuator, because Switch drops the level stream of an actuator that has been replaced.
        // The level is ignored in the result, so a level change only re-emits the current
        // connected value: connected true plus a level change yields true again.
        _parameterUploadButton = new ItemButton(
            "T_Ribbon_ParameterUpload",
            ReactiveCommand.CreateFromTask(async () =>
            {
                try
                {
                    var imaticActuator = ActuatorViewModel.Actuator as ImaticActuator;

                    // Polling is interrupted before the window opens and resumed only after the
                    // awaited modal dialog closes, so it stays paused while the window is open.
                    imaticActuator.InterruptPollingAsync();
                    var viewModel = new ParameterUploadWindowViewModel(ActuatorViewModel);
                    var newWindow = new ParameterUploadWindow();
                    await WindowHelper.ShowWindowModalAsync(MainViewModelBase.MainView, newWindow, viewModel);
                    imaticActuator.ResumePollingAsync();
                }
                catch (Exception ex)
                {
                    // Any exception from creating or showing the window is shown in a copyable
                    // message box and not rethrown, so the command itself completes normally.
                    CopyableMessageBox.Show(System.Windows.Application.Current.MainWindow, ex);
                }
            }, ActuatorViewModel.IsConnectedObs.GetSubject("CreateItems")
                .CombineLatest(
                    Observable.Switch(ActuatorViewModel.ActuatorSubject.GetSubject("CreateItems")
                        .Select(x => x.Authorization.CurrentUserLevelObs)),
                    (connected, userLevel) => connected)
                .Do(x => { })
                .ObserveOn(MainThreadHelper.MainThreadScheduler)),
            Drawings.PackIcon(PackIconKind.UploadAccessNetwork));


        // This uses the same flow and can-execute rule as the upload button, but opens the
        // download window with its own view model and icon.
        _parameterDownloadButton = new ItemButton(
            "T_Ribbon_ParameterDownload",
            ReactiveCommand.CreateFromTask(async () =>
            {
                try
                {
                    var imaticActuator = ActuatorViewModel.Actuator as ImaticActuator;

                    imaticActuator.InterruptPollingAsync();
                    var viewModel = new ParameterDownloadWindowViewModel(ActuatorViewModel);
                    var newWindow = new ParameterDownloadWindow();
                    await WindowHelper.ShowWindowModalAsync(MainViewModelBase.MainView, newWindow, viewModel);
                    imaticActuator.ResumePollingAsync();
                }
                catch (Exception ex)
                {
                    CopyableMessageBox.Show(System.Windows.Application.Current.MainWindow, ex);
                }
            }, ActuatorViewModel.IsConnectedObs.GetSubject("CreateItems")
                .CombineLatest(
                    Observable.Switch(ActuatorViewModel.ActuatorSubject.GetSubject("CreateItems")
                        .Select(x => x.Authorization.CurrentUserLevelObs)),
                    (connected, userLevel) => connected)
                .Do(x => { })
                .ObserveOn(MainThreadHelper.MainThreadScheduler)),
            Drawings.PackIcon(PackIconKind.DownloadNetwork));

        return [_parameterizationButton, _parameterUploadButton, _parameterDownloadButton];
    }
}
