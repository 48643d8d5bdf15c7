/*
 * Presents one connected actuator to the UI and keeps its bindable state in step with whichever
 * actuator instance is current. The current actuator lives in ActuatorSubject, and
 * CreateProperties reacts to each new actuator or settings change by rebuilding per-actuator
 * subscriptions that feed connection state, display name and serial number into subjects, which in
 * turn set the plain properties. ReconnectAsync replaces the actuator through the connector, and
 * CancelReconnectionCommand can cancel that attempt while it runs. After a connection,
 * InitAfterConnection reads both firmware versions of an Imatic actuator and reports whether they
 * match in the journal, and in a message box when they differ.
 */
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Actuators.Common.Logic.Connector;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ActuatorStatus;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.FX.View.DataDefinition;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.Journal;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base
{
    public class ActuatorViewModel : DisposableReactiveObject
    {
        #region Fields
        private readonly ActuatorConnector _actuatorConnector;
        private readonly DeviceConnectionInfo _deviceConnectionInfo;
        /// <summary>
        /// Holds the subscriptions tied to the current actuator only; it is disposed and replaced
        /// on every emission in CreateProperties, so an earlier actuator's streams stop writing
        /// into the shared subjects.
        /// </summary>
        private CompositeDisposable _actuatorCompositeDisposable;
        /// <summary>
        /// Created fresh by each ReconnectAsync call and cancelled by CancelReconnect; stays null
        /// until the first reconnect.
        /// </summary>
        private CancellationTokenSource _cts;
        private IObservable<IStatusInterfaceService> _statusInterfaceServiceObs;
        private bool _isConnected;
        private string _displayName;
        private string _serialNumber;
        private IActuatorCommandService _actuatorCommandService;

        /// <summary>
        /// Receives each actuator's DataDefinitionService from CreateProperties and is handed to
        /// DataDefinitionViewModel, so that view model follows actuator replacement.
        /// </summary>
        private readonly BehaviorSubjectEx<IDataDefinitionService> _dataDefinitionServiceObs =
            new(null);

        /// <summary>
        /// Together with ConnectingObs decides whether CancelReconnectionCommand can execute.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _connectingCancelledSubject = new(false);
        #endregion

        #region Events
        /// <summary>
        /// Occurs after the actuator is reconnected.
        /// </summary>
        public event EventHandler<IActuator> Reconnected;

        /// <summary>
        /// Occurs after the actuator is disconnected.
        /// </summary>
        public event EventHandler Disconnected;
        #endregion

        #region Properties
        public IActuator Actuator
        {
            get => ActuatorSubject.GetSubject(nameof(Actuator)).Value;
            set
            {
                // Pushing the same instance again is skipped, so assigning the current actuator
                // does not rebuild the subscriptions in CreateProperties.
                if (Equals(Actuator, value))
                    return;
                ActuatorSubject.GetSubject(nameof(Actuator)).OnNext(value);
                this.RaisePropertyChanged(nameof(Actuator));
            }
        }

        public IObservable<IActuator> ActuatorObs
        {
            get => ActuatorSubject.GetSubject(nameof(ActuatorObs));
        }

        public AuthorizationViewModel AuthorizationViewModel { get; }

        public ActuatorStatusViewModelBase ActuatorStatusViewModel { get; }

        /// <summary>
        /// Gets the data definition view model.
        /// </summary>
        public DataDefinitionViewModel DataDefinitionViewModel { get; }

        /// <summary>
        /// Returns a value indicating whether the actuator is connected.
        /// </summary>
        public bool IsConnected
        {
            get => _isConnected;
            private set
            {
                if (_isConnected == value)
                    return;
                this.RaiseAndSetIfChanged(ref _isConnected, value);
                this.RaisePropertyChanged(nameof(IsConnected));
            }
        }

        /// <summary>
        /// Gets the actuator connected unique identifier.
        /// </summary>
        public string DisplayName
        {
            get => _displayName;
            private set
            {
                if (string.Equals(_displayName, value))
                    return;
                this.RaiseAndSetIfChanged(ref _displayName, value);
                this.RaisePropertyChanged(nameof(DisplayName));
            }
        }

        /// <summary>
        /// Gets the actuator serial number.
        /// </summary>
        public string SerialNumber
        {
            get => _serialNumber;
            private set
            {
                if (string.Equals(_serialNumber, value))
                    return;
                this.RaiseAndSetIfChanged(ref _serialNumber, value);
                this.RaisePropertyChanged(nameof(SerialNumber));
            }
        }

        /// <summary>
        /// Gets the actuator connected communication information.
        /// </summary>
        public IActuatorCommandService ActuatorCommandService
        {
            get => _actuatorCommandService;
            private set
            {
                if (Equals(_actuatorCommandService, value))
                    return;
                this.RaiseAndSetIfChanged(ref _actuatorCommandService, value);
                this.RaisePropertyChanged(nameof(ActuatorCommandService));
            }
        }

        /// <summary>
        /// Set once in CreateProperties to a projection of the actuator stream, so each subscriber
        /// gets the status interface of the current actuator and of every later one.
        /// </summary>
        public IObservable<IStatusInterfaceService> StatusInterfaceServiceObs
        {
            get => _statusInterfaceServiceObs;
            private set
            {
                if (Equals(_statusInterfaceServiceObs, value))
                    return;
                _statusInterfaceServiceObs = value;
                this.RaisePropertyChanged(nameof(StatusInterfaceServiceObs));
            }
        }

        public bool ConnectingCancelled
        {
            get => _connectingCancelledSubject.GetSubject(nameof(ConnectingCancelled)).Value;
            set
            {
                if (ConnectingCancelled == value)
                    return;
                _connectingCancelledSubject.GetSubject(nameof(ConnectingCancelled)).OnNext(value);
                this.RaisePropertyChanged(nameof(ConnectingCancelled));
            }
        }
        public IObservable<bool> ConnectingCancelledObs => _connectingCancelledSubject.GetSubject(nameof(ConnectingCancelledObs));

        /// <summary>
        /// Initialized before the constructor body runs, which lets the constructor assign Actuator
        /// before anything else.
        /// </summary>
        public BehaviorSubjectEx<IActuator> ActuatorSubject { get; } = new(null);

        public JournalViewModel JournalViewModel { get; } = new();

        public BehaviorSubjectEx<bool> ConnectingObs { get; } = new(false);

        public BehaviorSubjectEx<bool> DisconnectingObs { get; } = new(false);

        /// <summary>
        /// Fed by the current actuator's IsConnected stream; the subscription made in
        /// CreateProperties copies each value into IsConnected.
        /// </summary>
        public BehaviorSubjectEx<bool> IsConnectedObs { get; } = new(false);

        /// <summary>
        /// Carries either the serial number or the display name, depending on the DeviceTabTitle
        /// setting, as chosen in CreateProperties.
        /// </summary>
        public BehaviorSubjectEx<string> DisplayNameObs { get; } = new(string.Empty);

        public BehaviorSubjectEx<string> SerialNumberObs { get; } = new(string.Empty);

        #endregion

        #region Commands
        /// <summary>
        /// Enabled only while a reconnect is in progress and not yet cancelled, and it runs
        /// CancelReconnect.
        /// </summary>
        public ReactiveUI.ReactiveCommand<RxVoid, RxVoid> CancelReconnectionCommand { get; }
        #endregion

        #region Constructor
        public ActuatorViewModel(IActuator actuator, ActuatorConnector actuatorConnector,
            DeviceConnectionInfo deviceConnectionInfo)
        {
            // Assigned before CreateProperties subscribes, so the pipeline starts from this
            // actuator.
            Actuator = actuator;

            _actuatorConnector = actuatorConnector;
            _deviceConnectionInfo = deviceConnectionInfo;
            CreateProperties(ActuatorSubject);

            // Can-execute example: connecting true and cancelled false gives true; after
            // CancelReconnect sets cancelled to true it becomes false; ReconnectAsync resets
            // cancelled before raising connecting again. Values are delivered on the main thread
            // scheduler.
            CancelReconnectionCommand = ReactiveUI.ReactiveCommand.Create(CancelReconnect, ConnectingObs.GetSubject(
                ".ctor").CombineLatest(ConnectingCancelledObs, (connecting, connectingCancelled) =>
                connecting && !connectingCancelled).ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)).DisposeWith(
                CompositeDisposable);


            AuthorizationViewModel =
                new AuthorizationViewModel(ActuatorSubject.GetSubject(".ctor")).DisposeWith(CompositeDisposable);

            // Created after CreateProperties, so StatusInterfaceServiceObs and the subject
            // properties are already wired when the factory receives this instance.
            ActuatorStatusViewModel = ActuatorStatusViewModelFactory.Create(this).DisposeWith(CompositeDisposable);

            DataDefinitionViewModel = new DataDefinitionViewModel(_dataDefinitionServiceObs).DisposeWith(CompositeDisposable);
        }
        #endregion

        /// <summary>
        /// Does nothing for actuators other than ImaticActuator. Both firmware values are read from
        /// the device first because CheckImaticFirmwareVersion only uses the values already stored
        /// in the facade; errors from these reads reach the caller, since they are outside that
        /// method's try block.
        /// </summary>
        public async Task InitAfterConnection()
        {
            if (Actuator is ImaticActuator actuator)
            {
                var facade = actuator.DataDefinitionFacade;

                await facade.BasePlateFirmware.ReadValueAsync();
                await facade.DisplayFirmware.ReadValueAsync();

                await CheckImaticFirmwareVersion();
            }
        }

        /// <summary>
        /// Every failure, including a current actuator that is not an ImaticActuator, is caught and
        /// written to the journal instead of propagating.
        /// </summary>
        private async Task CheckImaticFirmwareVersion()
        {
            try
            {
                ImaticActuator imaticActuator = Actuator as ImaticActuator;
                var facade = imaticActuator.DataDefinitionFacade;
                string displayFirmware = facade.DisplayFirmware.Value.Value;
                string basePlateFirmware = facade.BasePlateFirmware.Value.Value;

                // If either version string is null or empty, no comparison is made and only a
                // journal error is logged.
                if (!string.IsNullOrEmpty(basePlateFirmware) && !string.IsNullOrEmpty(displayFirmware))
                {

                    // Versions are compared as the values returned by
                    // GetVersionBuildIntFromString, not as text, so two strings that map to the
                    // same value count as matching.
                    var baseplate = FirmwareUpdateRequisites.GetVersionBuildIntFromString(basePlateFirmware);
                    var display = FirmwareUpdateRequisites.GetVersionBuildIntFromString(displayFirmware);

                    if (baseplate != display)
                    {
                        // Awaiting the dispatcher operation makes the method wait until the UI
                        // work has run on the dispatcher thread.
                        await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // The placeholders are replaced in the localized text, for example
                            // $TEXT$ becomes the base plate version, a slash, then the display
                            // version.
                            var errorText = SoftwareTexts.T_FirmwareVersionsMismatch
                                .Replace("$NEWLINE$", "\n")
                                .Replace("$TEXT$", basePlateFirmware + " / " + displayFirmware);

                            // The journal entry is queued as its own dispatcher operation instead
                            // of being added inline before the message box call.
                            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                JournalViewModel?.AddError(errorText);
                            }));

                            MessageBoxEx.ShowError(Application.Current.MainWindow, errorText);
                        }));
                    }
                    else
                    {
                        await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            JournalViewModel?.AddInfo(SoftwareTexts.T_FirmwareVersionsMatch
                                .Replace("$NEWLINE$", "\n")
                                .Replace("$TEXT$", basePlateFirmware + " / " + displayFirmware));
                        }));
                    }
                }
                else
                {
                    await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        JournalViewModel?.AddError("Checking firmware information failed! One or more entries are empty.");
                    }));
                }
            }
            catch (Exception e)
            {
                await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    JournalViewModel?.AddError($@"Checking firmware information failed! {e}");
                }));
            }
        }

        /// <summary>
        /// Initializes the view model.
        /// </summary>
        /// <param name="commandService">Actuator communication information.</param>
        public void Init(IActuatorCommandService commandService)
        {
            // Only stores the service; raising a change notification happens only when a different
            // instance is passed.
            ActuatorCommandService = commandService;
        }

        /// <inheritdoc />
        protected override void DisposeImpl()
        {
            // Tears down the per-actuator subscriptions and then disposes the current actuator.
            _actuatorCompositeDisposable?.Dispose();
            Actuator?.Dispose();
        }

        /// <summary>
        /// Disconnects the actuator.
        /// </summary>
        public async Task DisconnectAsync()
        {
            // The disconnecting flag is raised around the actuator call; if DisconnectAsync
            // throws, the flag stays true and Disconnected is not raised.
            DisconnectingObs.GetSubject(nameof(DisconnectAsync)).OnNext(true);
            await Actuator.DisconnectAsync();
            DisconnectingObs.GetSubject(nameof(DisconnectAsync)).OnNext(false);

            InvokeDisconnected();
        }

        private void CancelReconnect()
        {
            // Acts only when an attempt exists and has not been cancelled yet; setting
            // ConnectingCancelled first turns the command off before the token is cancelled.
            if (_cts is { IsCancellationRequested: false })
            {
                ConnectingCancelled = true;
                _cts.Cancel();
            }
        }

        /// <summary>
        /// Reconnects the actuator.
        /// </summary>
        /// <returns>The task that represents asynchronous execution of operation.</returns>
        public async Task<bool> ReconnectAsync()
        {
            // The old Imatic actuator's communication and firmware update managers are disposed
            // before the new connection attempt starts.
            if (Actuator is ImaticActuator imaticActuator)
            {
                imaticActuator.CommunicationManager.Dispose();
                imaticActuator.FirmwareUpdateManager.Dispose();
            }

            _cts = new CancellationTokenSource();
            // Reset so the cancel command becomes available again once ConnectingObs turns true.
            ConnectingCancelled = false;
            ConnectingObs.GetSubject(nameof(ReconnectAsync)).OnNext(true);
            var newActuator = await _actuatorConnector.ConnectAsync(_deviceConnectionInfo, _cts.Token);

            // A cancelled attempt returns false and does not assign the result, even if the
            // connector produced an actuator.
            if (_cts.Token.IsCancellationRequested)
            {
                ConnectingObs.GetSubject(nameof(ReconnectAsync)).OnNext(false);
                return false;
            }

            // When the connector returns null the previous actuator stays in place; setting a new
            // one re-runs CreateProperties before Reconnected fires.
            if (newActuator is not null)
            {
                Actuator = newActuator;
                InvokeReconnected(Actuator);
            }

            ConnectingObs.GetSubject(nameof(ReconnectAsync)).OnNext(false);
            // The result only says whether some actuator is held, so it is true whenever an
            // earlier actuator exists, even if this attempt produced none.
            return Actuator is not null;
        }

        /// <summary>
        /// Wires the actuator stream to the bindable properties; it must run once, from the
        /// constructor, before the child view models are created.
        /// </summary>
        private void CreateProperties(BehaviorSubjectEx<IActuator> actuatorObs)
        {
            // CombineLatest emits only after both the actuator stream and the settings stream have
            // produced a value; from then on each settings change re-emits the current actuator,
            // so the display name rule is evaluated again.
            actuatorObs
                .GetSubject(nameof(CreateProperties))
                .DoOnPrevious(x => _actuatorCompositeDisposable?.Dispose())
                .CombineLatest(SettingsManager.Instance.SettingsChangedSubject.GetSubject(nameof(CreateProperties)),
                    (actuator, _) => actuator)
                .Subscribe(actuator =>
                {
                    _actuatorCompositeDisposable?.Dispose();
                    // A new container per emission, so subscriptions of the previous actuator
                    // cannot leak into the next.
                    _actuatorCompositeDisposable = new CompositeDisposable();
                    if (actuator is not null)
                    {
                        // Values are moved to the main thread scheduler before reaching the
                        // subjects, because their subscribers set bindable properties.
                        actuator.IsConnected.ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                            .Subscribe(IsConnectedObs.GetSubject(nameof(CreateProperties)))
                            .DisposeWith(_actuatorCompositeDisposable);
                    }

                    if (actuator is not null)
                    {
                        actuator.ActuatorMetadata.ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                            .Select(x => {
                                var selectedTabTitle = SettingsManager.Instance.GetSetting(SettingType.DeviceTabTitle) as EnumUiSetting;
                                // The display name is used only when the setting exists, is an
                                // EnumUiSetting and its tag is DeviceTabTitleValues.DeviceName; a
                                // missing setting or any other value falls back to the serial
                                // number.
                                if (selectedTabTitle == null || selectedTabTitle.Value?.Tag is not DeviceTabTitleValues value || value != DeviceTabTitleValues.DeviceName)
                                    return x.SerialNumber;

                                return x.DisplayName;
                            })
                            .Subscribe(DisplayNameObs.GetSubject(nameof(CreateProperties)))
                            .DisposeWith(_actuatorCompositeDisposable);
                    }

                    if (actuator is not null)
                    {
                        actuator.ActuatorMetadata.ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                            .Select(x => x.SerialNumber)
                            .Subscribe(SerialNumberObs.GetSubject(nameof(CreateProperties)))
                            .DisposeWith(_actuatorCompositeDisposable);
                    }
                }).DisposeWith(CompositeDisposable);

            // These three subscriptions copy subject values into the bindable properties, whose
            // setters skip unchanged values.
            IsConnectedObs.GetSubject(nameof(CreateProperties))
                .Subscribe(x => { IsConnected = x; });

            DisplayNameObs.GetSubject(nameof(CreateProperties))
                .Subscribe(x => DisplayName = x);

            SerialNumberObs.GetSubject(nameof(CreateProperties))
                .Subscribe(x => SerialNumber = x);

           StatusInterfaceServiceObs = actuatorObs.GetSubject(nameof(CreateProperties))
                .Select(x => x.StatusInterface);

          // Forwards each actuator's data definition service to the subject shared with
          // DataDefinitionViewModel.
          actuatorObs
                .GetSubject(nameof(CreateProperties))
                .Select(x => x.DataDefinitionService)
                .Subscribe(x => _dataDefinitionServiceObs.GetSubject(nameof(CreateProperties)).OnNext(x));
        }

        #region Event-Invokation
        /// <summary>
        /// Raised by ReconnectAsync with the newly assigned actuator, after the property pipeline
        /// has switched to it.
        /// </summary>
        private void InvokeReconnected(IActuator e)
        {
            Reconnected?.Invoke(this, e);
        }

        /// <summary>
        /// Method for invoking the <see cref="Disconnected"/> event.
        /// </summary>
        protected virtual void InvokeDisconnected()
        {
            // Raised only after the actuator's DisconnectAsync has completed and the disconnecting
            // flag has been cleared.
            Disconnected?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
