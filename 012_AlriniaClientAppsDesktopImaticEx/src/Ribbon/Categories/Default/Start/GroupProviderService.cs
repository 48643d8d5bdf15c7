/*
 * Start page service group with a terminal button and a firmware update button, offered only in
 * manufacturer or service editions. Each button uses the device connection it is given, or asks
 * the user to choose exactly one plain device connection. If its modal window closes with true, it
 * hands that connection to the other button's command. Otherwise it disposes the connection. So
 * one connection can pass back and forth between the two windows until one is closed with false.
 * Settings changes and changes to the connected actuator collection both recompute whether the two
 * buttons are hidden.
 */
using System.Reactive.Disposables.Fluent;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reactive.Disposables;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.Terminal;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using MaterialDesignThemes.Wpf;
using ReactiveUI;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Default.Start
{
    public class GroupProviderService : GroupProvider
    {
        /// <summary>
        /// Held in fields so that each command can run the other button's command and so that
        /// UpdateServiceItemsVisibility can set Hidden.
        /// </summary>
        private ItemButton _firmwareUpdateButton;
        private ItemButton _terminalButton;

        protected override string GetNameTextId()
        {
            // The name text id is a string literal.
            return "T_EventLogViewerNeu_Service_4275";
        }

        protected override System.Collections.Generic.List<ItemBase> CreateItems()
        {
            // Other editions get an empty group. No buttons, settings subscription or collection
            // handler are created, so both button fields stay null.
            if (!ImaticExplorerApplicationEdition.IsManufacturerOrServiceEdition)
                return new System.Collections.Generic.List<ItemBase>();

            // The command parameter is optional. Null means the user is asked to pick a plain
            // connection.
            _terminalButton = new ItemButton(command: ReactiveUI.ReactiveCommand.Create<IDeviceConnection>(dc =>
                                                {
                                                    try
                                                    {
                                                        var deviceConnection = dc;
                                                        // Passes false, so the connection lookup is asked
                                                        // not to show its warning, unlike the firmware path.
                                                        if (deviceConnection == null) deviceConnection = SelectPlainDeviceConnection(false);
                                                        if (deviceConnection != null)
                                                        {
                                                            var w = new TerminalWindow(deviceConnection);
                                                            w.ShowOkButton = w.ShowCancelButton = false;
                                                            // A true result passes ownership of the connection
                                                            // to the firmware command. Any other result ends the
                                                            // hand-off, and the connection is disposed here.
                                                            if (WindowHelper.ShowWindowModal(MainViewModelBase.MainView, w, null, ""))
                                                            {
                                                                // The firmware button is assigned later in
                                                                // CreateItems. That is safe because the command only
                                                                // reads the field when it runs, after CreateItems
                                                                // has returned.
                                                                _firmwareUpdateButton.Command.Execute(deviceConnection);
                                                            }
                                                            else
                                                            {
                                                                deviceConnection.Dispose();
                                                            }
                                                        }
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        // Any exception from selecting the connection or
                                                        // showing the terminal is reported in a copyable
                                                        // message box instead of propagating out of the
                                                        // command. The firmware command has no such handler.
                                                        CopyableMessageBox.Show(System.Windows.Application.Current.MainWindow, e);
                                                    }
                                                }),
                                                displayTextId: nameof(SoftwareTexts.T_Ribbon_TerminalNewConnection),
                                                smallImage: Drawings.PackIcon(PackIconKind.ConsoleNetwork));
            // Follows the same pattern as the terminal command, but passes true so the connection
            // lookup may show its warning.
            _firmwareUpdateButton = new ItemButton(command: ReactiveUI.ReactiveCommand.Create<IDeviceConnection>(dc =>
                                                   {
                                                       var deviceConnection = dc;
                                                       if (deviceConnection == null) deviceConnection = SelectPlainDeviceConnection(true);
                                                       if (deviceConnection != null)
                                                       {
                                                           var vm = new FirmwarePlainUpdateWindowViewModel(deviceConnection);
                                                           var w = new FirmwarePlainUpdateWindow(deviceConnection, vm);
                                                           w.ShowOkButton = w.ShowCancelButton = false;
                                                           if (WindowHelper.ShowWindowModal(MainViewModelBase.MainView, w, vm, ""))
                                                           {
                                                               // Sends the same connection back to the terminal
                                                               // command. Neither window disposes a connection that
                                                               // it forwards.
                                                               _terminalButton.Command.Execute(deviceConnection);
                                                           }
                                                           else
                                                           {
                                                               // A cancelled or failed firmware window releases the
                                                               // connection here.
                                                               deviceConnection.Dispose();
                                                           }
                                                       }
                                                   }),
                                                   displayTextId: nameof(SoftwareTexts.T_Ribbon_FirmwareUpdate),
                                                   smallImage: Drawings.PackIcon(PackIconKind.Firmware));
            // Listens on the settings subject keyed by the string "CreateItems". The subscription
            // is released together with the group's CompositeDisposable.
            SettingsManager.Instance.SettingsChangedSubject.GetSubject(nameof(CreateItems))
                           .Subscribe(_ =>
                           {
                               UpdateServiceItemsVisibility();
                           })
                           .DisposeWith(CompositeDisposable);
            // Connecting or removing an actuator also recomputes visibility.
            ViewModelProvider.Instance.ActuatorConnectorViewModel.Actuators.CollectionChanged += ActuatorsOnCollectionChanged;
            return new System.Collections.Generic.List<ItemBase>
            {
                _terminalButton,
                _firmwareUpdateButton
            };
        }

        private void ActuatorsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateServiceItemsVisibility();
        }

        /// <summary>
        /// Does nothing unless exactly one setting of type UIServiceTerminalActivated exists and it
        /// is a BooleanUiSetting. If there are two such settings, SingleOrDefault throws.
        /// </summary>
        private void UpdateServiceItemsVisibility()
        {
            if (SettingsManager.Instance.Settings.SingleOrDefault(x => x.SettingType == SettingType.UIServiceTerminalActivated) is BooleanUiSetting setting)
            {
                // A button is hidden if the setting is off, if the edition is wrong, or if any
                // actuator is connected. For example, with the setting on and one actuator
                // connected, both buttons are hidden. Both buttons follow the same rule.
                _terminalButton.Hidden = !setting.Value || !ImaticExplorerApplicationEdition.IsManufacturerOrServiceEdition ||
                                         ViewModelProvider.Instance.ActuatorConnectorViewModel.Actuators.Any();
                _firmwareUpdateButton.Hidden = !setting.Value || !ImaticExplorerApplicationEdition.IsManufacturerOrServiceEdition ||
                                               ViewModelProvider.Instance.ActuatorConnectorViewModel.Actuators.Any();
            }
        }

        /// <summary>
        /// Returns exactly one connection or null. When it returns a connection, the caller owns it
        /// and must dispose it.
        /// </summary>
        private IDeviceConnection SelectPlainDeviceConnection(bool showWarning)
        {
            var deviceConnections = ViewModelProvider.Instance.PlainDeviceConnectorViewModel.GetDeviceConnections(showWarning);
            // A null or empty result shows the "no connection selected" message and yields null.
            if (deviceConnections == null || deviceConnections?.Count == 0)
            {
                MessageBoxEx.Show(SoftwareTexts.T_PlainDeviceConnection_NoConnectionSeleced);
                return null;
            }

            // With two or more connections, the user is told only one is allowed. Every returned
            // connection is disposed so that none is left open, and null is returned.
            if (deviceConnections?.Count != 1)
            {
                MessageBoxEx.Show(SoftwareTexts.T_PlainDeviceConnection_OneConnectionAtATime);
                deviceConnections?.ForEach(x => x.Dispose());
                return null;
            }

            return deviceConnections[0];
        }
    }
}
