/*
 * Base faceplate for Renlanix actuators that turns facade data objects into reactive streams and
 * sends commands through the actuator service. The streams cover running, end-position,
 * service-mode, closing-direction and remote-control availability, and the commands are drive,
 * stop, reset and remote control. The constructor builds the remote-control availability stream
 * and creates the torque and intermediate-position parts, while derived classes supply LEDs,
 * position and operation mode. Init starts the sub-components and then monitoring of each facade
 * object the streams read from, and Uninit undoes this in reverse order. Command outcomes are kept
 * in three behaviour subjects that successful responses set or clear.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Torque;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Torque;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.IntermediatePos;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using ReactiveUI;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Common.Enums;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate
{
    /// <summary>
    /// Derived classes must provide LEDs, position, operation mode, user levels, passwords and
    /// unlock code length. All streams and commands are implemented here against the facade.
    /// </summary>
    public abstract class RenlanixFaceplate : MonitoringBase, IRenlanixFaceplate
    {
        /// <summary>
        /// Every command method awaits this service, and the constructor rejects null so those
        /// methods call it without checks.
        /// </summary>
        protected readonly IRenlanixActuatorService DeviceService;

        public abstract byte UnlockFunctionCodeLength { get; }

        protected RenlanixDataDefinitionFacade DataDefinitionFacade { get; }
        public ActuatorFeaturesRenlanix Features { get; }

        public IObservable<bool?> IsRunningCloseStream => DataDefinitionFacade.GetObservableBool(DataDefinitionFacade.RunningClosePzd);

        public IObservable<bool?> IsRunningOpenStream => DataDefinitionFacade.GetObservableBool(DataDefinitionFacade.RunningOpenPzd);

        /// <summary>
        /// Maps the raw closing-rotation parameter: 0 gives Right, 1 gives Left, and a null or any
        /// other value gives Undefined.
        /// </summary>
        public IObservable<ValveClosingDirections> ValveClosingDirection => DataDefinitionFacade.ClosingRotationPrm.Value.ValueObs.GetSubject("ValveClosingDirection").Select(x =>
        {
            if (x.HasValue)
            {
                switch (x.Value)
                {
                    case 0: return ValveClosingDirections.Right;
                    case 1: return ValveClosingDirections.Left;
                }
            }
            return ValveClosingDirections.Undefined;
        });

        /// <summary>
        /// Emits only after both running streams have produced a value, and closing wins when both
        /// flags are true. Undefined results are filtered out, so the stream keeps its last real
        /// direction after the drive stops. For example, close=true, open=false yields Close, and a
        /// later false/false emits nothing, leaving Close as the latest value. StartWith seeds
        /// Undefined for subscribers before any motion has been seen.
        /// </summary>
        public IObservable<DriveDirection> LastDriveDirection => Observable
            .CombineLatest(IsRunningCloseStream, IsRunningOpenStream, (runningClose, runningOpen) =>
            {
                if (runningClose.HasValue && runningClose.Value)
                    return DriveDirection.Close;
                if (runningOpen.HasValue && runningOpen.Value)
                    return DriveDirection.Open;
                return DriveDirection.Undefined;
            })
            .Where(x => x == DriveDirection.Open || x == DriveDirection.Close)
            .StartWith(DriveDirection.Undefined);

        public RemoteControlState State { get; protected set; }

        public IObservable<bool?> IsEndPositionOpenReachedStream => DataDefinitionFacade.GetObservableBool(DataDefinitionFacade.EndPositionOpenReachedPzd);

        public IObservable<bool?> IsEndPositionCloseReachedStream => DataDefinitionFacade.GetObservableBool(DataDefinitionFacade.EndPositionCloseReachedPzd);

        /// <summary>
        /// Operating is allowed only while the service-mode reading is true, and a null reading
        /// counts as false.
        /// </summary>
        public IObservable<bool> CanOperate => IsServiceInterfaceActiveStream.Select(x => x.GetValueOrDefault());

        /// <summary>
        /// Stop is possible while either direction is running; null flags count as not running.
        /// </summary>
        public IObservable<bool> CanExecuteStopCommand =>
            Observable.CombineLatest(IsRunningOpenStream, IsRunningCloseStream,
            (open, close) => ((open.HasValue && open.Value) || (close.HasValue && close.Value)));

        /// <summary>
        /// Open needs both readings known and false: not already running open and the open end
        /// position not reached. A null in either stream disables the command, and derived classes
        /// may override the rule.
        /// </summary>
        public virtual IObservable<bool> CanExecuteOpenCommand =>
            Observable.CombineLatest(IsRunningOpenStream, IsEndPositionOpenReachedStream,
            (runningOpen, endPositionOpenReached) => ((runningOpen.HasValue && !runningOpen.Value) && (endPositionOpenReached.HasValue && !endPositionOpenReached.Value)));

        /// <summary>
        /// Same rule as opening, applied to the close running flag and the close end position.
        /// </summary>
        public virtual IObservable<bool> CanExecuteCloseCommand =>
            Observable.CombineLatest(IsRunningCloseStream, IsEndPositionCloseReachedStream,
                (runningClose, endPositionCloseReached) => ((runningClose.HasValue && !runningClose.Value) && (endPositionCloseReached.HasValue && !endPositionCloseReached.Value)));

        public abstract int RequiredUserLevel { get; }
        public abstract int SetEndPositionsRequiredUserLevel { get; }
        public abstract int ServicePassword { get; }
        public abstract int AlriniaPassword { get; }

        /// <summary>
        /// Shared stream built once in the constructor from the current operation mode and the
        /// allowed service switch value.
        /// </summary>
        public IObservable<CanGetRemoteControl> CanGetRemoteControl { get; }

        /// <summary>
        /// Follows the selected allowed switch value and drops null selections, so
        /// CanGetRemoteControl never sees a null list item.
        /// </summary>
        public IObservable<SelectableValueListItem> AllowedSwitchValuesForService { get; }

        /// <summary>
        /// Falls back to a single false when the data object, its value or its stream is null.
        /// </summary>
        public IObservable<bool?> IsServiceInterfaceActiveStream => DataDefinitionFacade.IsOperationModeServicePzd?.Value?.ValueObs?.GetSubject("IsServiceInterfaceActiveStream") ?? Observable.Return<bool?>(false);

        public DataObjectRenlanix<DataObjectValueEnum> OperationModeDataObject => DataDefinitionFacade.OperationModeSwitchPzd;

        /// <summary>
        /// Same null fallback as the service stream; derived faceplates may override it to read
        /// from a variant-specific facade.
        /// </summary>
        public virtual IObservable<bool?> IsComparativeProfileRecordingActive => DataDefinitionFacade.ComparativeProfileRecordingActivePzd?.Value?.ValueObs?.GetSubject("IsComparativeProfileRecordingActive") ?? Observable.Return<bool?>(false);

        public abstract IActuatorLeds ActuatorLEDs { get; }

        public abstract IActuatorPosition Position { get; }

        public IActuatorTorque Torque { get; }
        public IIntermediatePositions IntermediatePositions { get; }

        public abstract IActuatorOperationMode OperationMode { get; }

        /// <summary>
        /// Starts false. The setter pushes each value through the subject so
        /// DriveOpenCommandSentObs subscribers see it, and the getter reads the subject's current
        /// value. OpenAsync sets it and StopAsync clears it.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _driveOpenCommandSentSubject = new BehaviorSubjectEx<bool>(false);
        public bool DriveOpenCommandSent
        {
            get => _driveOpenCommandSentSubject.GetSubject().Value;
            set
            {
                _driveOpenCommandSentSubject.GetSubject().OnNext(value);
            }
        }

        public IObservable<bool> DriveOpenCommandSentObs => _driveOpenCommandSentSubject.GetSubject(nameof(DriveOpenCommandSentObs));

        /// <summary>
        /// Mirrors the open flag: CloseAsync sets it on success and StopAsync clears it.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _driveCloseCommandSentSubject = new BehaviorSubjectEx<bool>(false);
        public bool DriveCloseCommandSent
        {
            get => _driveCloseCommandSentSubject.GetSubject().Value;
            set
            {
                _driveCloseCommandSentSubject.GetSubject().OnNext(value);
            }
        }

        public IObservable<bool> DriveCloseCommandSentObs => _driveCloseCommandSentSubject.GetSubject(nameof(DriveCloseCommandSentObs));

        /// <summary>
        /// Starts false; GetRemoteControlAsync raises it and ReleaseRemoteControlAsync clears it,
        /// each only on a successful response.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _isControlledSubject = new BehaviorSubjectEx<bool>(false);
        public bool IsControlled
        {
            get => _isControlledSubject.GetSubject().Value;
            set
            {
                _isControlledSubject.GetSubject().OnNext(value);
            }
        }

        public IObservable<bool> IsControlledObs => _isControlledSubject.GetSubject(nameof(IsControlledObs));

        /// <summary>
        /// Only deviceService is checked for null. The facade is dereferenced below, so it and its
        /// allowed-switch and operation-mode objects must be present.
        /// </summary>
        protected RenlanixFaceplate(IRenlanixActuatorService deviceService, RenlanixDataDefinitionFacade dataDefinitionFacade, ActuatorFeaturesRenlanix features)
        {
            DataDefinitionFacade = dataDefinitionFacade;
            Features = features;
            DeviceService = deviceService ?? throw new ArgumentNullException(nameof(deviceService));

            AllowedSwitchValuesForService = dataDefinitionFacade.AllowedServiceSwitchValuesPrm.Value.WhenAnyValue(x => x.SelectedValue).Where(x => x != null);
            // CombineLatest waits for both a current mode and a non-null allowed value. An allowed
            // value of Service yields Yes whatever the mode. With mode Auto, an allowed value of
            // Local or Reserved1 yields No, and with Stop only Local yields No. Every other pair,
            // including Stop with Reserved1, yields CannotBeSet. Replay(1).RefCount shares one
            // subscription among subscribers, hands the latest decision to late ones, and drops
            // the subscription when the last one leaves.
            CanGetRemoteControl = Observable.CombineLatest(dataDefinitionFacade.OperationModeSwitchPzd.Value.WhenAnyValue(x => x.SelectedValue), AllowedSwitchValuesForService, (current, list) =>
            {
                if (list.ValueListItem.Value == (ushort)ActuatorOperationModePzd.Service)
                    return Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.CanGetRemoteControl.Yes;

                // A null current selection is treated as raw value 0 and matched like any other
                // mode.
                switch (current?.ValueListItem.Value ?? 0)
                {
                    case (ushort)ActuatorOperationModePzd.Auto:
                        if (list.ValueListItem.Value == (ushort)ActuatorOperationModePzd2.Local ||
                            list.ValueListItem.Value == (ushort)ActuatorOperationModePzd2.Reserved1)
                            return Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.CanGetRemoteControl.No;
                        break;
                    case (ushort)ActuatorOperationModePzd.Stop:
                        if (list.ValueListItem.Value == (ushort)ActuatorOperationModePzd2.Local)
                            return Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.CanGetRemoteControl.No;
                        break;
                }
                return Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.CanGetRemoteControl.CannotBeSet;
            }).Replay(1).RefCount();

            // These two parts are created here for every variant; the remaining parts come from
            // derived classes.
            Torque = new AlriniaActuatorTorque(dataDefinitionFacade, features);
            IntermediatePositions = new IntermediatePositions(dataDefinitionFacade, features);
        }

        /// <summary>
        /// Returns true only for a non-null, error-free response, and only then raises
        /// DriveOpenCommandSent; a failure leaves the flag unchanged.
        /// </summary>
        public async Task<bool> OpenAsync()
        {
            var response = await DeviceService.OpenCommandAsync();
            var opened = response != null && (!response.HasError);
            if (opened)
            {
                DriveOpenCommandSent = true;
            }

            return opened;
        }

        /// <summary>
        /// Same pattern as OpenAsync, raising the close flag on success.
        /// </summary>
        public async Task<bool> CloseAsync()
        {
            var response = await DeviceService.CloseCommandAsync();
            var closed = response != null && !response.HasError;
            if (closed)
            {
                DriveCloseCommandSent = true;
            }

            return closed;
        }

        /// <summary>
        /// A successful stop clears whichever drive-sent flags are set, and the guards avoid
        /// pushing false into a subject that already holds false. After a failed stop both flags
        /// keep their values.
        /// </summary>
        public async Task<bool> StopAsync()
        {
            var response = await DeviceService.StopCommandAsync();
            var stopSuccess = response != null && !response.HasError;
            if (stopSuccess && DriveCloseCommandSent)
            {
                DriveCloseCommandSent = false;
            }

            if (stopSuccess && DriveOpenCommandSent)
            {
                DriveOpenCommandSent = false;
            }

            return stopSuccess;
        }

        public async Task<bool> ResetAsync()
        {
            var response = await DeviceService.ResetCommandAsync();
            // A null response makes the null-conditional give null, which is not equal to false,
            // so it reports failure.
            var resetSuccess = response?.HasError == false;
            return resetSuccess;
        }

        /// <summary>
        /// Initialises LEDs, torque, position, intermediate positions and operation mode in that
        /// order, skipping any that are null. It then starts monitoring for each facade object that
        /// the streams above read.
        /// </summary>
        public override async Task Init()
        {
            if (ActuatorLEDs != null)
                await ActuatorLEDs.Init();
            if (Torque != null)
                await Torque.Init();
            if (Position != null)
                await Position.Init();
            if (IntermediatePositions != null)
                await IntermediatePositions.Init();
            if (OperationMode != null)
                await OperationMode.Init();

            if (DataDefinitionFacade != null)
            {
                await StartMonitoringAsync(DataDefinitionFacade.RunningClosePzd);
                await StartMonitoringAsync(DataDefinitionFacade.RunningOpenPzd);
                await StartMonitoringAsync(DataDefinitionFacade.ClosingRotationPrm);
                await StartMonitoringAsync(DataDefinitionFacade.EndPositionOpenReachedPzd);
                await StartMonitoringAsync(DataDefinitionFacade.EndPositionCloseReachedPzd);
                await StartMonitoringAsync(DataDefinitionFacade.IsOperationModeServicePzd);
                await StartMonitoringAsync(DataDefinitionFacade.ComparativeProfileRecordingActivePzd);
                await StartMonitoringAsync(DataDefinitionFacade.AllowedServiceSwitchValuesPrm);
                await StartMonitoringAsync(DataDefinitionFacade.SelfHoldingModePrm);
            }
        }

        /// <summary>
        /// Stops monitoring first, then uninitialises the sub-components in the reverse of the
        /// order Init started them.
        /// </summary>
        public override async Task Uninit()
        {
            if (DataDefinitionFacade != null)
            {
                await StopMonitoringAsync(DataDefinitionFacade.RunningClosePzd);
                await StopMonitoringAsync(DataDefinitionFacade.RunningOpenPzd);
                await StopMonitoringAsync(DataDefinitionFacade.ClosingRotationPrm);
                await StopMonitoringAsync(DataDefinitionFacade.EndPositionOpenReachedPzd);
                await StopMonitoringAsync(DataDefinitionFacade.EndPositionCloseReachedPzd);
                await StopMonitoringAsync(DataDefinitionFacade.IsOperationModeServicePzd);
                await StopMonitoringAsync(DataDefinitionFacade.ComparativeProfileRecordingActivePzd);
                await StopMonitoringAsync(DataDefinitionFacade.AllowedServiceSwitchValuesPrm);
                await StopMonitoringAsync(DataDefinitionFacade.SelfHoldingModePrm);
            }

            if (OperationMode != null)
                await OperationMode.Uninit();

            if (IntermediatePositions != null)
                await IntermediatePositions.Uninit();

            if (Position != null)
                await Position.Uninit();

            if (Torque != null)
                await Torque.Uninit();

            if (ActuatorLEDs != null)
                await ActuatorLEDs.Uninit();
        }

        /// <summary>
        /// The property pattern is false for a null response, so IsControlled is raised only on an
        /// error-free reply.
        /// </summary>
        public async Task<bool> GetRemoteControlAsync()
        {
            var response = await DeviceService.RequestCommandAsync();
            var requested = response is { HasError: false };
            if (requested)
                IsControlled = true;
            return requested;
        }

        /// <summary>
        /// On success IsControlled is cleared; a failed release leaves it as it was.
        /// </summary>
        public async Task<bool> ReleaseRemoteControlAsync()
        {
            var response = await DeviceService.ReleaseCommandAsync();
            var released = response is { HasError: false };
            if (released)
                IsControlled = false;

            return released;
        }

        /// <summary>
        /// Wraps the requested state in a monitoring request and treats only a non-null, error-free
        /// response as success.
        /// </summary>
        public async Task<bool> SwitchConnectionMonitoringAsync(bool state)
        {
            var response = await DeviceService.SwitchConnectionMonitoringAsync(
                new Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests.RequestConnectionMonitoring(state));
            var released = response is { HasError: false };
            if (released)
                IsControlled = false;

            return released;
        }

        /// <summary>
        /// Disposes the three command-state subjects, then the LED, position, torque and
        /// operation-mode parts, skipping any that are null.
        /// </summary>
        public void Dispose()
        {
            _driveOpenCommandSentSubject.GetSubject()?.Dispose();
            _driveCloseCommandSentSubject.GetSubject()?.Dispose();
            _isControlledSubject.GetSubject()?.Dispose();
            ActuatorLEDs?.Dispose();
            Position?.Dispose();
            Torque?.Dispose();
            OperationMode?.Dispose();
        }
    }
}
