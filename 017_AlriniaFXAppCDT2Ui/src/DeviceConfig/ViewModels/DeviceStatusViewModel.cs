/*
 * Shows the device status events of a RenlanixDeviceStatusService as one ActuatorStatusItem each
 * in a bindable collection. InitAsync initializes and starts the service, fills the collection and
 * subscribes to config parameter changes while a busy message is shown. UninitAsync undoes those
 * steps. When the service signals a changed config parameter, everything is torn down and rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Models;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Services.DeviceStatus;
using GalaSoft.MvvmLight;
using MoreLinq;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels {
    public class DeviceStatusViewModel : ViewModelBase, IBusy, IDisposable {
        private readonly RenlanixDeviceStatusService _renlanixDeviceStatusService;

        #region Binding Properties

        public ObservableCollectionEx<ActuatorStatusItem> ActuatorStatusItems { get; }

        private bool _isBusy;

        public bool IsBusy {
            get => _isBusy;
            set => Set(ref _isBusy, value);
        }

        private string _busyMessage;

        public string BusyMessage {
            get => _busyMessage;
            set => Set(ref _busyMessage, value);
        }

        public PhysicalDeviceViewModel PhysicalDeviceViewModel { get; set; }

        /// <summary>
        /// Read from the service each time, not stored here, so it follows the service's own start
        /// and stop state.
        /// </summary>
        public bool IsStarted => _renlanixDeviceStatusService.IsStarted;

        #endregion

        public DeviceStatusViewModel(DataDefinitionServiceRenlanix dds, RenlanixService deviceService) {
            _renlanixDeviceStatusService = new RenlanixDeviceStatusService(deviceService, dds);
            ActuatorStatusItems = new ObservableCollectionEx<ActuatorStatusItem>();
        }

        public void Dispose() {
            UninitAsync();
        }

        public void SelectAndExpand(string dataObjectId) {
            // Collapses every item first so at most one stays expanded; if no id matches, all stay
            // collapsed and nothing is selected, and with duplicate ids only the first match is
            // used.
            ActuatorStatusItems.ForEach(x => x.Collapse());
            var masterItem = ActuatorStatusItems.FirstOrDefault(x => x.DeviceStatusEvent.DataObjectId == dataObjectId);
            masterItem?.Expand();
            masterItem?.Select();
        }

        public async Task InitAsync() {
            // A second call while started returns here, so items are not added twice and the
            // handler is not subscribed twice.
            if (_renlanixDeviceStatusService.IsStarted) return;

            BusyMessage = SoftwareTexts.T_DeviceStatusViewModel_TheCurrentStateIsreadPleaseWait;
            IsBusy = true;

            try {
                await _renlanixDeviceStatusService.InitializeAsync();
                await _renlanixDeviceStatusService.StartAsync();

                // Items are built only after StartAsync has finished, from the events the service
                // holds at that moment.
                ActuatorStatusItems.AddRange(_renlanixDeviceStatusService.DeviceStatusEvents
                    .Select(x => new ActuatorStatusItem(x, null, _renlanixDeviceStatusService)).ToList());

                // Subscribed only after setup succeeded; if an earlier await throws, no handler is
                // attached.
                _renlanixDeviceStatusService.SignalConfigParameterChanged += OnRenlanixDeviceStatusServiceOnSignalConfigParameterChanged;
            } finally {
                // Reset even if InitializeAsync or StartAsync throws, so the busy message is hidden
                // again.
                IsBusy = false;
            }
        }

        public async Task UninitAsync() {
            // Unsubscribing first keeps a signal raised during StopAsync from starting another
            // rebuild.
            _renlanixDeviceStatusService.SignalConfigParameterChanged -= OnRenlanixDeviceStatusServiceOnSignalConfigParameterChanged;
            await _renlanixDeviceStatusService.StopAsync();
            _renlanixDeviceStatusService.Uninitialize();
            ActuatorStatusItems.ForEach(x => x.Dispose());
            ActuatorStatusItems.Clear();
        }

        private async void OnRenlanixDeviceStatusServiceOnSignalConfigParameterChanged(object sender, EventArgs args) {
            // UninitAsync must finish first, because InitAsync returns early while the service
            // reports IsStarted and the old items are cleared only there.
            await UninitAsync();
            await InitAsync();
        }
    }
}
