/*
 * Builds the Connections ribbon group, which holds a device search button, a connection-type
 * selector, a list of recent connections filtered by that type, a connect button and a baud-rate
 * list. Picking a connection type rebuilds the recent list from RecentConnectionService, and
 * picking a serial entry preselects its stored baud rate. The connect command chooses a connect
 * method on the actuator connector view model by connection type, connects, and then records the
 * entry again in the service. Settings changes can switch the selected type and show or hide the
 * recent list. CreateItems must run before any list update, because the update reads
 * _connectionTypeItems.
 */
using System.Reactive.Disposables.Fluent;
using Alrinia.Client.Modules.DeviceConnection.FX.View.RecentConnections;
using Alrinia.Client.Modules.DeviceConnection.FX.View.Serial;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Lists;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Definitions;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using MaterialDesignThemes.Wpf;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common;
namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Default.Start
{
    public class GroupProviderConnections : GroupProvider
    {
        /// <summary>
        /// Stays null until CreateItems assigns it, and UpdateRecentConnections reads it.
        /// </summary>
        private ItemList _connectionTypeItems;
        /// <summary>
        /// Holds the recent connections shown in the ribbon. The items are
        /// TranslatableValueDisplayItem&lt;RecentConnection&gt;, and the handlers below cast to
        /// that type.
        /// </summary>
        private readonly TranslatableSelectableList<RecentConnection> _recentConnections;
        private ItemList _recentConnectionsList;
        /// <summary>
        /// Built once in the constructor. It is hidden unless the selected connection type is
        /// Serial.
        /// </summary>
        private readonly ItemList _baudRateList;
        private ItemButton _connectToRecentConnectionButton;

        public GroupProviderConnections()
        {
            _recentConnections = new TranslatableSelectableList<RecentConnection>();
            // When the user removes an entry from the list, it is also deleted from the service.
            _recentConnections.ItemRemoved += RecentConnectionsOnItemRemoved;

            var baudRateList = new List<TranslatableValueDisplayItem<int>>();

            foreach (var baudRate in SerialPortViewModel.BaudRates)
            {
                // Each baud rate is shown as its own decimal text, so 9600 shows "9600".
                baudRateList.Add(new TranslatableValueDisplayItem<int>( baudRate, new TranslatableString( baudRate.ToString(), true)));
            }

            _baudRateList = new ItemList("T_ConnectDialog_BaudRate_445",new TranslatableSelectableList(baudRateList), false);
        }

        private void RecentConnectionsOnItemRemoved(object sender, TranslatableValueDisplayItem translatableValueDisplayItem)
        {
            // This cast holds because UpdateRecentConnections adds only generic RecentConnection
            // items.
            var itemToRemove = (TranslatableValueDisplayItem<RecentConnection>)translatableValueDisplayItem;
            RecentConnectionService.Instance.RemoveFromRecentConnections(itemToRemove.Value.Address, itemToRemove.Value.ConnectionType);
        }

        protected override string GetNameTextId()
        {
            return "T_Ribbon_Connections";
        }

        private ItemList CreateRecentConnectionsList()
        {
            var previousConnectionsList = new ItemList("T_RecentConnections", _recentConnections, true);
            // Later changes in the service reach OnRecentConnectionsChanged, which rebuilds the
            // list.
            RecentConnectionService.Instance.RecentConnectionsChanged += OnRecentConnectionsChanged;

            return previousConnectionsList;
        }

        protected override List<ItemBase> CreateItems()
        {
            var vm = ViewModelProvider.Instance;
            _connectionTypeItems = new ItemList("T_Ribbon_ConnectionType", vm.ActuatorConnectorViewModel.ConnectionTypes, false);

            // The emitted value is ignored. Any change of connection type rebuilds the list from
            // the service's current RecentConnections.
            _connectionTypeItems.TranslatableSelectableList.SelectedItemObs.Do(x =>
            {
                UpdateRecentConnections(RecentConnectionService.Instance.RecentConnections);
            }
            ).Subscribe().DisposeWith(CompositeDisposable);

            _recentConnectionsList = CreateRecentConnectionsList();
            _recentConnectionsList.TranslatableSelectableList.SelectedItemObs.Do(x =>
            {
                var recentConnection =x as TranslatableValueDisplayItem<RecentConnection> ;
                // Only serial entries carry a baud rate worth applying. If no baud-rate item
                // equals the stored value, SingleOrDefault yields null and the selection is
                // cleared. For example, a stored 115200 selects the item whose Value is 115200.
                if (recentConnection != null && recentConnection.Value.ConnectionType == ConnectionType.Serial)
                {
                    _baudRateList.TranslatableSelectableList.SelectedItem =
                        _baudRateList.TranslatableSelectableList.SingleOrDefault(b => ((TranslatableValueDisplayItem<int>)b).Value == recentConnection.Value.BaudRate);
                }
            }
            ).Subscribe().DisposeWith(CompositeDisposable);

            _connectToRecentConnectionButton = new ItemButton("T_ConnectToSelection",
                ReactiveCommand.CreateFromTask(async () =>
                {
                    // Declared outside the try block so the catch block can check the connection
                    // type.
                    RecentConnection selectedRecentConnection = null;
                    try
                    {
                        var acVm = ViewModelProvider.Instance.ActuatorConnectorViewModel;
                        // The command can execute only while the selection is non-null, so this
                        // cast has an item to read.
                        selectedRecentConnection = ((TranslatableValueDisplayItem<RecentConnection>)_recentConnections.SelectedItem).Value;

                        acVm.ConnectingObs.GetSubject().OnNext(true);
                        // Replaces the $NAME$ placeholder in the busy text with the entry's name.
                        MainViewModel.Instance.BusyMessage = SoftwareTexts.T_ConnectionIsBeingEstablished.Replace("$NAME$", selectedRecentConnection.Name);
                        IDeviceConnection connection;
                        if (selectedRecentConnection.ConnectionType == ConnectionType.BluetoothLE)
                        {
                            connection = await acVm.ConnectBtDeviceAsync(selectedRecentConnection.Address, selectedRecentConnection.IsLowEnergy, selectedRecentConnection.Name);
                        }
                        else if (selectedRecentConnection.ConnectionType == ConnectionType.Serial)
                        {
                            // The baud rate selected in the ribbon wins over the stored one. The
                            // stored rate is used only when nothing is selected.
                            connection = await acVm.ConnectSerialDeviceAsync(selectedRecentConnection.Address, selectedRecentConnection.Name, (_baudRateList.TranslatableSelectableList.SelectedItem as TranslatableValueDisplayItem<int>)?.Value ?? selectedRecentConnection.BaudRate);
                        }
                        else if (selectedRecentConnection.ConnectionType == ConnectionType.SerialInfrared)
                        {
                            connection = await acVm.ConnectSerialInfraredDeviceAsync(selectedRecentConnection.Address, selectedRecentConnection.Name);
                        }
                        else
                        {
                            // Any other connection type ends up in the catch block below and is
                            // shown as an error.
                            throw new InvalidOperationException($"Unspported connectiontype {selectedRecentConnection.ConnectionType}");
                        }

                        // The entry is re-recorded in the service only after this connect
                        // succeeds, because any exception skips the lines below.
                        await acVm.ConnectToDevice(connection);
                        if (selectedRecentConnection.ConnectionType == ConnectionType.BluetoothLE)
                        {
                            RecentConnectionService.Instance.AddBtConnectionToRecentConnections(selectedRecentConnection.Address, selectedRecentConnection.IsLowEnergy, selectedRecentConnection.Name);
                        }
                        else if (selectedRecentConnection.ConnectionType == ConnectionType.Serial)
                        {
                            // Here the serial entry is stored with the ribbon's selected baud
                            // rate, so a rate the user changed replaces the old one.
                            RecentConnectionService.Instance.AddSerialConnectionToRecentConnections(selectedRecentConnection.Address, selectedRecentConnection.Name, ((TranslatableValueDisplayItem<int>)_baudRateList.TranslatableSelectableList.SelectedItem).Value);
                        }
                        else if (selectedRecentConnection.ConnectionType == ConnectionType.SerialInfrared)
                        {
                            RecentConnectionService.Instance.AddSerialInfraredConnectionToRecentConnections(selectedRecentConnection.Address, selectedRecentConnection.Name);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A PlatformNotSupportedException during a Bluetooth LE connect gets the
                        // dedicated Bluetooth-not-found message. Every other failure shows the
                        // exception in a copyable box.
                        if (ex is PlatformNotSupportedException && selectedRecentConnection != null && selectedRecentConnection.ConnectionType == ConnectionType.BluetoothLE)
                        {
                            MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_DeviceDiscovery_BluetoothNotFoundMessage, SoftwareTexts.T_DeviceDiscovery_BluetoothNotFoundTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            CopyableMessageBox.Show(Application.Current.MainWindow, ex);                           
                        }
                    }

                    // Reached after success and after a handled failure alike, so the busy state
                    // is always cleared.
                    MainViewModel.Instance.IsBusy = false;
                    MainViewModel.Instance.BusyMessage = null;

                }, _recentConnections.SelectedItemObs.Select(x => x != null)),
                "Ctrl+R", Drawings.PackIcon(PackIconKind.BluetoothConnect, null), null);

            // Subscribe to settingschanged subject
            SettingsManager.Instance.SettingsChangedSubject.GetSubject().Do(x =>
            {
                // SingleOrDefault throws if one change batch holds more than one EnumUi setting.
                // It returns null when the batch holds none.
                var enumUiSetting = x.SingleOrDefault(y => y.SettingType == SettingType.EnumUi) as EnumUiSetting;
                if (enumUiSetting != null)
                {
                    // A tag that is not a ConnectionType falls back to (ConnectionType)255, the
                    // same value UpdateRecentConnections treats as no type.
                    var connectionType = enumUiSetting.Value.Tag is ConnectionType ? (ConnectionType)enumUiSetting.Value.Tag : (ConnectionType)255;
                    UpdateSelectedConnectionType(connectionType);
                }

                var integerUiSetting = x.SingleOrDefault(y => y.SettingType == SettingType.IntegerUi) as IntegerUiSetting;
                if (integerUiSetting != null)
                {
                    // A value of 0 hides both the recent list and its connect button. Any other
                    // value shows them.
                    if (integerUiSetting.Value == 0)
                    {
                        _recentConnectionsList.Hidden = _connectToRecentConnectionButton.Hidden = true;
                    }
                    else
                    {
                        _recentConnectionsList.Hidden = _connectToRecentConnectionButton.Hidden = false;
                    }
                }
            }).Subscribe().DisposeWith(CompositeDisposable);

            // The device search button binds the discover command directly, while the other
            // entries are the fields built above.
            List<ItemBase> itemList = new List<ItemBase>
            {
                new ItemButton("T_Ribbon_DeviceSearch", ViewModelProvider.Instance.ActuatorConnectorViewModel.DiscoverCmd,
                    "Ctrl+D", Drawings.SearchActuatorsDrawingImage,
                    Drawings.SearchActuatorsDrawingImage),
                _connectionTypeItems,
                _recentConnectionsList,
                _connectToRecentConnectionButton,
                _baudRateList
            };

            return itemList;
        }

        private void OnRecentConnectionsChanged(object sender, List<RecentConnection> e)
        {
            // The service passes its full list, and that list replaces the shown entries.
            UpdateRecentConnections(e);
        }

        private void UpdateRecentConnections(List<RecentConnection> recentConnections)
        {
            // Rebuilds from scratch, so entries of other types from an earlier selection
            // disappear.
            _recentConnections.Clear();
            // 255 stands for no selected type, and in that case the list stays empty.
            ConnectionType connectionType = (ConnectionType)255;
            if (_connectionTypeItems.TranslatableSelectableList.SelectedItem != null)
            {
                connectionType = (ConnectionType)_connectionTypeItems.TranslatableSelectableList.SelectedItem.ValueObject;
            }

            if (connectionType != (ConnectionType)255)
            {
                // Keeps only entries of the selected type. With Serial selected, Bluetooth LE
                // entries are skipped.
                foreach (var recentConnection in recentConnections.Where(x => x.ConnectionType == connectionType).ToList())
                {
                    string toolTip = recentConnection.Address;
                    // The tooltip is the address, with " (LE)" appended for low-energy entries.
                    if (recentConnection.IsLowEnergy)
                        toolTip += " (LE)";
                    _recentConnections.Add(new TranslatableValueDisplayItem<RecentConnection>(recentConnection, new TranslatableString(recentConnection.Name, true), null, new TranslatableString(toolTip, true)));
                }
            }

            // Only show baudrate list when serial connection type selected
            _baudRateList.Hidden = connectionType != ConnectionType.Serial;

            // Set top item as default
            _recentConnections.SelectedItem = _recentConnections.Any() ? _recentConnections.First() : null;
        }

        /// <summary>
        /// Selects the item whose ValueObject equals the given type, or null if none matches. When
        /// the selection change is reported through SelectedItemObs, the subscription in
        /// CreateItems rebuilds the recent list.
        /// </summary>
        private void UpdateSelectedConnectionType(ConnectionType connectionType)
        {
            _connectionTypeItems.TranslatableSelectableList.SelectedItem =
                _connectionTypeItems.TranslatableSelectableList.SingleOrDefault(s => s.ValueObject.Equals(connectionType));
        }
    }
}
