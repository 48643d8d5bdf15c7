/*
 * Serves as the base view model for remote-control windows of one connected device. It mirrors the
 * device's current user level, starts and stops device monitoring for a set of data objects that
 * each subclass supplies, and routes unrequested protocols for those objects to a per-object
 * update action. A subclass provides DataObjectsWithAction and may override the three async hooks.
 * The window calls InitBaseAsync once its view exists and DisposeBaseAsync when done. User level
 * and busy state live in BehaviorSubjects, so they can be read as properties or observed as
 * streams.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl
{
    public abstract class RemoteControlBaseViewModel : DisposableReactiveObject, IBusy
    {
        #region Fields

        private PhysicalDeviceViewModel _physicalDeviceViewModel;

        /// <summary>
        /// Starts at 1, so UserLevel reads 1 until the authorization service reports a level; a
        /// BehaviorSubject also hands its current value to each new subscriber of UserLevelObs.
        /// </summary>
        private readonly BehaviorSubject<byte> _userLevelSubject = new(1);
        private readonly BehaviorSubject<bool> _isBusySubject = new (false);

        private string _busyMessage;

        #endregion

        #region Constructors

        protected RemoteControlBaseViewModel(PhysicalDeviceViewModel physicalDeviceViewModel)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            RenlanixService = physicalDeviceViewModel.RenlanixService;
            DeviceInfoService = physicalDeviceViewModel.RenlanixDeviceInfoService;

            // Subscribed before the first UpdateUserLevel, so level changes reported after
            // construction are mirrored as well.
            _physicalDeviceViewModel.DeviceAuthorizationService.PropertyChanged += OnDeviceAuthorizationServicePropertyChanged;
            UpdateUserLevel();
        }

        private void OnDeviceAuthorizationServicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_physicalDeviceViewModel.DeviceAuthorizationService.CurrentDeviceUserLevel))
            {
                UpdateUserLevel();
            }
        }

        private void UpdateUserLevel()
        {
            // A null current level leaves UserLevel unchanged, so it keeps the previous value or
            // the initial 1.
            if (_physicalDeviceViewModel?.DeviceAuthorizationService?.CurrentDeviceUserLevel != null)
            {
                UserLevel = _physicalDeviceViewModel.DeviceAuthorizationService.CurrentDeviceUserLevel.Value;
            }
        }

        #endregion

        #region Properties

        public byte UserLevel
        {
            get => _userLevelSubject.Value;
            set
            {
                // Equal values return early, so subscribers and bindings see only real changes.
                if (_userLevelSubject.Value == value) { return; }
                _userLevelSubject.OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<byte> UserLevelObs => _userLevelSubject;

        public RenlanixService RenlanixService { get; }

        public RenlanixDeviceInfoService DeviceInfoService { get; }

        protected BaseWindow View { get; private set; }

        /// <summary>
        /// Keys are data object identifiers that DataObjectHelper splits into type and id; each
        /// value receives the response value string of that object and may be null.
        /// </summary>
        protected abstract Dictionary<string, Action<string>> DataObjectsWithAction { get; }

        #endregion

        #region Interface methods

        /// <summary>
        /// Order matters here: monitoring starts (or one-off reads run) before the first hook, and
        /// the unrequested-protocol handler is attached only after InitBeforeSubscriptionsAsync, so
        /// protocols arriving earlier are not dispatched to the actions.
        /// </summary>
        public async Task InitBaseAsync(BaseWindow view)
        {
            View = view;
            await StartStopSubscriptions(true).ConfigureAwait(false);
            await InitBeforeSubscriptionsAsync().ConfigureAwait(false);
            RenlanixService.UnrequestedProtocolReceived += RenlanixServiceOnUnrequestedProtocolReceived;
            await InitAfterSubscriptionsAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Teardown runs the subclass hook first, then detaches the handler so no more actions run,
        /// then switches monitoring off on the device.
        /// </summary>
        public async Task DisposeBaseAsync()
        {
            await DisposeAsync().ConfigureAwait(false);
            RenlanixService.UnrequestedProtocolReceived -= RenlanixServiceOnUnrequestedProtocolReceived;
            await StartStopSubscriptions(false).ConfigureAwait(false);
        }

        #endregion

        #region Private methods

        protected virtual void RenlanixServiceOnUnrequestedProtocolReceived(object sender, ServiceEventArgs e)
        {
            // Protocols without a data object or with a null or empty response value are ignored,
            // as are ids that have no entry in DataObjectsWithAction.
            if (e.Protocol.HasDataObject && !string.IsNullOrEmpty(e.Protocol.ResponseValue))
            {
                if (DataObjectsWithAction.TryGetValue(e.Protocol.DataObject.ID, out var updateAction))
                {
                    updateAction?.Invoke(e.Protocol.ResponseValue);
                }
            }
        }

        /// <summary>
        /// Walks every entry of DataObjectsWithAction with the same start or stop flag; once the
        /// data definition service is disposed the whole loop ends, and entries the repository does
        /// not know are skipped.
        /// </summary>
        private async Task StartStopSubscriptions(bool start)
        {
            foreach (var item in DataObjectsWithAction)
            {
                if (RenlanixService.DataDefinitionServiceRenlanix.IsDisposed)
                {
                    return;
                }

                if (RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(item.Key) == null)
                {
                    continue;
                }

                var type = DataObjectHelper.GetDataObjectType(item.Key);
                var id = DataObjectHelper.GetDataObjectId(item.Key);

                // Parameters on a device that cannot subscribe to them get one read on start,
                // whose value goes straight to the action unless the read fails; on stop nothing
                // is sent for them.
                if (type == DataObjectType.Parameter && !DeviceInfoService.IsParameterSubscriptionSupported)
                {
                    if (start)
                    {
                        var response = await RenlanixService.ReadDataObjectAsync(item.Key);
                        if (!response.Error && item.Value != null)
                        {
                            item.Value.Invoke(response.Value);
                        }
                    }
                    continue;
                }

                // Every other entry gets monitoring switched on or off on the device, matching the
                // start flag.
                await RenlanixService.WriteMonitoringAsync(id, type, start);
            }
        }

        #endregion

        #region Virtual methods

        /// <summary>
        /// Default no-op hooks; subclasses override them to run work around subscription start and
        /// before teardown.
        /// </summary>
        protected virtual Task InitBeforeSubscriptionsAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual Task InitAfterSubscriptionsAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual Task DisposeAsync()
        {
            return Task.CompletedTask;
        }

        #endregion

        #region Busy

        /// <summary>
        /// Busy state for the IBusy contract; like UserLevel it skips notification when the value
        /// is unchanged.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusySubject.Value;
            set
            {
                if (_isBusySubject.Value == value) { return; }
                _isBusySubject.OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool> IsBusyObs => _isBusySubject;

        public string BusyMessage
        {
            get => _busyMessage;
            set
            {
                if (value == _busyMessage) { return; }
                _busyMessage = value;
                this.RaisePropertyChanged();
            }
        }

        #endregion
    }
}
