/*
 * Builds the service group of the device ribbon page for an Imatic actuator, and only in the
 * manufacturer or service edition: terminal, firmware update, over-the-air update and encoder
 * maintenance buttons. The terminal and over-the-air commands follow one sequence. They pause the
 * actuator's communication manager, show a modal window on the actuator connection, then
 * reinitialise the connection streams and resume communication, and any exception is shown in a
 * copyable message box. Which buttons are returned depends on the connection type and the reported
 * firmware versions. A settings subscription then hides or shows all four buttons.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Windows;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.OtaUpdate;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.Terminal;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using MaterialDesignThemes.Wpf;
using ReactiveUI;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Actuator
{
    /// <summary>
    /// Actuator, connection and firmware data are read through ActuatorViewModel while CreateItems
    /// runs, so the returned list reflects the actuator state at that moment.
    /// </summary>
    public class GroupProviderService : GroupProviderActuatorBase
    {
        /// <summary>
        /// These four fields are assigned only inside the Imatic branch of CreateItems.
        /// UpdateServiceItemsVisibility depends on that, since its subscription is created in the
        /// same branch after all four have been set.
        /// </summary>
        private ItemButton _firmwareUpdateButton;
        private ItemButton _terminalButton;
        private ItemButton _otaUpdateButton;
        private ItemButton _encoderReplaceButton;

        public GroupProviderService(CenterPanelActuator centerPanelActuator) : base(centerPanelActuator)
        {
        }

        protected override string GetNameTextId()
        {
            return "T_EventLogViewerNeu_Service_4275";
        }

        protected override List<ItemBase> CreateItems()
        {
            // Any other actuator type or edition gets an empty group, and then no buttons and no
            // settings subscription are created.
            if (ActuatorViewModel.Actuator is ImaticActuator && ImaticExplorerApplicationEdition.IsManufacturerOrServiceEdition)
            {
                _firmwareUpdateButton = new ItemButton("T_Ribbon_FirmwareUpdate",
                    ActuatorViewModel.ActuatorCommandService.StartFirmwareUpdateCommand,
                    Drawings.PackIcon(PackIconKind.Update));

                
                // Its can-execute signal follows IsConnectedObs. Combining it with the current
                // user level, switched to the latest actuator in ActuatorSubject, adds no
                // condition. It does hold back the first value until both sources have emitted,
                // and it re-emits the connected flag on each level change, observed on the main
                // thread scheduler.
                _terminalButton = new ItemButton("T_Ribbon_TerminalConnectedDevice",
                    ReactiveCommand.CreateFromTask(async () =>
                    {
                        try
                        {
                            ImaticActuator actuator = (ImaticActuator)ActuatorViewModel.Actuator;
                            // The communication manager is paused before the terminal window takes
                            // the connection, and it is resumed only after the streams have been
                            // reinitialised.
                            await actuator.CommunicationManager.PauseAsync();
                            TerminalWindow window = new TerminalWindow(actuator.Connection);
                            // Both dialog buttons are hidden, so the window's result comes from
                            // its own logic.
                            window.ShowOkButton = window.ShowCancelButton = false;
                            // A true result runs the firmware update command. Either way, the
                            // connection is then reinitialised and communication resumed.
                            if (await WindowHelper.ShowWindowModalAsync(MainViewModelBase.MainView, window))
                            {
                                _firmwareUpdateButton.Command.Execute(null);
                            }

                            await ImaticActuatorInitializer.InitializeAsync(actuator.Connection.InputStream, actuator.Connection.OutputStream, false, true);
                            await actuator.CommunicationManager.ResumeAsync();
                        }
                        catch (Exception ex)
                        {
                            // An exception ends the sequence at the step that threw and is shown
                            // to the user over the main window.
                            CopyableMessageBox.Show(Application.Current.MainWindow, ex);
                        }
                    }, ActuatorViewModel.IsConnectedObs
                        .CombineLatest(Observable.Switch(ActuatorViewModel.ActuatorSubject.Select(x => x.Authorization.CurrentUserLevelObs)), (connected, userLevel) => connected)
                        .Do(_ => { })
                        .ObserveOn(MainThreadHelper.MainThreadScheduler), null),
                    Drawings
                        .PackIcon(PackIconKind.Hammer));

                // This command uses the same pause, show, reinitialise and resume sequence and the
                // same can-execute signal as the terminal button. The difference is that the
                // window is driven by an OtaUpdateViewModel built on the connection.
                _otaUpdateButton = new ItemButton("T_Ribbon_OtaFirmwareUpdate",
                    ReactiveCommand.CreateFromTask(async () =>
                    {
                        try
                        {
                            ImaticActuator actuator = (ImaticActuator)ActuatorViewModel.Actuator;
                            await actuator.CommunicationManager.PauseAsync();
                            var viewModel = new OtaUpdateViewModel(actuator.Connection);
                            OtaUpdateWindow window = new OtaUpdateWindow(viewModel);
                            window.ShowOkButton = window.ShowCancelButton = false;

                            // On a true result the actuator is disconnected and the sequence stops
                            // there, skipping reinitialisation and resume. A false result falls
                            // through to restore normal communication.
                            if (await WindowHelper.ShowWindowModalAsync(MainViewModelBase.MainView, window, viewModel))
                            {
                                await actuator.DisconnectAsync();
                                return;
                            }

                            await ImaticActuatorInitializer.InitializeAsync(actuator.Connection.InputStream, actuator.Connection.OutputStream, false, true);
                            await actuator.CommunicationManager.ResumeAsync();
                        }
                        catch (Exception ex)
                        {
                            CopyableMessageBox.Show(Application.Current.MainWindow, ex);
                        }
                    }, ActuatorViewModel.IsConnectedObs
                        .CombineLatest(Observable.Switch(ActuatorViewModel.ActuatorSubject.Select(x => x.Authorization.CurrentUserLevelObs)), (connected, userLevel) => connected)
                        .Do(_ => { })
                        .ObserveOn(MainThreadHelper.MainThreadScheduler), null),
                    Drawings
                        .PackIcon(PackIconKind.ReceiveConfigurationChains));

                // This button reaches the command service through CenterPanelActuator, while the
                // firmware update button uses the inherited ActuatorViewModel.
                _encoderReplaceButton = new ItemButton("T_Ribbon_MaintenanceEncoder",
                    CenterPanelActuator.ActuatorViewModel.ActuatorCommandService.StartMaintenanceEncoderCommand,
                    Drawings.PackIcon(PackIconKind.Gauge));

                // Visibility is re-evaluated on each settings change. The subscription is added to
                // the base CompositeDisposable and is disposed with it.
                SettingsManager.Instance.SettingsChangedSubject.Subscribe(_ => UpdateServiceItemsVisibility())
                    .DisposeWith(CompositeDisposable);
                // The terminal and firmware update buttons are always present in this branch. The
                // other two are appended only when their conditions hold.
                List<ItemBase> result = new List<ItemBase>
                {
                    _terminalButton,
                    _firmwareUpdateButton
                };

                // The over-the-air button is added only when the connection also implements
                // IOtaDeviceConnection.
                if ((((ImaticActuator)ActuatorViewModel.Actuator).Connection as IOtaDeviceConnection) != null)
                {
                    result.Add(_otaUpdateButton);
                }

                var dataDefinition = (ActuatorViewModel.Actuator as ImaticActuator).DataDefinitionFacade;
                // Both firmware strings must be non-empty, and each must pass MinVersionFullfilled
                // against the same minimum. A missing version on either part leaves the encoder
                // button out.
                var basePlateFirmware = dataDefinition.BasePlateFirmware.Value.Value;
                var displayFirmware = dataDefinition.DisplayFirmware.Value.Value;
                //these firmwares are known to have a working encoder replace command
                if (!string.IsNullOrEmpty(basePlateFirmware) && !string.IsNullOrEmpty(displayFirmware) &&
                    FirmwareUpdateRequisites.MinVersionFullfilled(basePlateFirmware, "V2.02.0020b") &&
                    FirmwareUpdateRequisites.MinVersionFullfilled(displayFirmware, "V2.02.0020b"))
                {
                    result.Add(_encoderReplaceButton);
                }

                return result;
            }

            return new List<ItemBase>();
        }

        /// <summary>
        /// Hides all four buttons, including any not added to the group, unless the boolean
        /// PlcSimulation setting is on and the edition is manufacturer or service.
        /// </summary>
        private void UpdateServiceItemsVisibility()
        {
            // SingleOrDefault throws if two settings share this type. It yields null when there is
            // none, and the as cast yields null when the setting is not a BooleanUiSetting; in
            // both null cases visibility is left unchanged.
            var serviceSetting = SettingsManager.Instance.Settings.SingleOrDefault(x => x.SettingType == Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base.SettingType.PlcSimulation) as BooleanUiSetting;
            if (serviceSetting != null)
            {
                _terminalButton.Hidden = !serviceSetting.Value || !ImaticExplorerApplicationEdition.IsManufacturerOrServiceEdition;
                _firmwareUpdateButton.Hidden = !serviceSetting.Value || !ImaticExplorerApplicationEdition.IsManufacturerOrServiceEdition;
                _otaUpdateButton.Hidden = !serviceSetting.Value || !ImaticExplorerApplicationEdition.IsManufacturerOrServiceEdition;
                _encoderReplaceButton.Hidden = !serviceSetting.Value || !ImaticExplorerApplicationEdition.IsManufacturerOrServiceEdition;
            }
        }
    }
}
