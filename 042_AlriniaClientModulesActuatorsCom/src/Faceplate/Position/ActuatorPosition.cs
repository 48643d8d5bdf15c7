/*
 * Turns a device's data-definition facade into reactive position and end-position state for an
 * actuator faceplate, and sends the commands that teach the open and close end positions. The
 * constructor connects device values to a PositionCalculator's inputs, swapping the open and close
 * increment counts according to the closing rotation. The calculator's output is exposed as
 * CurrentPositionWithOverflow. Init must run before the streams carry device values, either by
 * subscribing to or reading each parameter once, and Uninit stops that monitoring. Gate
 * observables combine the subclass-supplied CanSetEndPositions with the "setting enabled"
 * parameters to decide which teach and cancel actions are available.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Position.Calculator;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using ReactiveUI;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Common.Enums;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Enums;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;


namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Position
{
    /// <summary>
    /// Subclasses supply CanSetEndPositions and MwgResolution. MwgResolution is read inside this
    /// base constructor, so an override runs before the subclass constructor body and must not rely
    /// on fields that body assigns.
    /// </summary>
    public abstract class ActuatorPosition : MonitoringBase, IActuatorPosition
    {
        protected readonly RenlanixDataDefinitionFacade Facade;
        private readonly IRenlanixActuatorService _deviceService;
        protected readonly ActuatorFeaturesRenlanix Features;
        /// <summary>
        /// Caches the observable built lazily by CanEnableEndPositionOpen, so repeated reads of
        /// that property return the same CombineLatest instance instead of building a new one each
        /// time.
        /// </summary>
        private IObservable<bool>? _canSetEndPositionOpen;
        private IObservable<bool>? _canEnableEndPositionClose;
        private IObservable<bool>? _canEndPositionOpen;
        private IObservable<bool>? _canCancelSetEndPositionOpen;
        private IObservable<bool>? _canEndPositionClose;
        private IObservable<bool>? _canCancelSetEndPositionClose;

        protected ActuatorPosition(RenlanixDataDefinitionFacade facade, IRenlanixActuatorService deviceService, ActuatorFeaturesRenlanix features, uint maxStroke)
        {
            Facade = facade;
            _deviceService = deviceService;
            Features = features;

            // The calculator is created before any subscription below, because every handler
            // writes into PositionCalculator.Inputs.
            PositionCalculator = new PositionCalculator(MwgResolution, maxStroke);
            // Position is always presented as a percentage from 0 to 100 with one decimal place,
            // so these are constant single-value streams.
            PositionUnit = Observable.Return("%");
            PositionDecimalPlaces = Observable.Return((uint)1);
            PositionValueLowLimit = Observable.Return(0.0M);
            PositionValueHighLimit = Observable.Return(100.0M);
            LimitPosition = Observable.Return(true);
            // Only a raw value of 3 counts as "setting enabled". Any other value gives false. If
            // the facade has no such parameter, the stream is a constant false.
            SettingEndPositionCloseEnabled = Facade.SetEndPositionCloseEnabledPrm?.Value.ValueObs
                                                      .GetSubject()
                                                      .Select(x => x == 3) ?? Observable.Return(false);
            SettingEndPositionOpenEnabled = Facade.SetEndPositionOpenEnabledPrm?.Value.ValueObs
                                                      .GetSubject()
                                                      .Select(x => x == 3) ?? Observable.Return(false);
            // Picks the limited or the plain position source by feature. Init and Uninit make the
            // same choice, so the monitored object matches the one read here.
            CurrentPosition = Features.SynchronizedDataObjectsSupported
                                  ? Facade.PositionLimitedPzd.Value.ValueObs.GetSubject()
                                  : Facade.PositionPzd.Value.ValueObs.GetSubject();

            // Every calculator input is written on the main-thread scheduler, so rotation,
            // increment and position updates never interleave across threads. A rotation that is
            // neither clockwise nor counter-clockwise leaves the current increments unchanged.
            Facade.ClosingRotationPrm.Value.ValueBaseObs.GetSubject().ObserveOn(MainThreadHelper.MainThreadScheduler)
                  .Subscribe(x =>
                   {
                       var rotation = EnumConverter<Rotation>.ConvertFromNullableUInt(x);
                       PositionCalculator.Inputs.Rotation = rotation;

                       // IncrementsOpen & Close must be the other way around for CCW, so we set it 2 times
                       if (rotation == Rotation.CounterClockwise) // if CCw
                       {
                           PositionCalculator.Inputs.IncrementsOpen = PositionCalculator.Inputs.OriginalIncrementsClose;
                           PositionCalculator.Inputs.IncrementsClose = PositionCalculator.Inputs.OriginalIncrementsOpen;
                       }
                       else if (rotation == Rotation.Clockwise) // clockwise
                       {
                           PositionCalculator.Inputs.IncrementsOpen = PositionCalculator.Inputs.OriginalIncrementsOpen;
                           PositionCalculator.Inputs.IncrementsClose = PositionCalculator.Inputs.OriginalIncrementsClose;
                       }
                   });

            // The null-conditional skips the whole chain when MaxStrokePrm is absent. In that case
            // no subscription exists and MaxStrokeIncrements keeps its initial value.
            Facade.MaxStrokePrm?.Value.ValueBaseObs.GetSubject()
                  .ObserveOn(MainThreadHelper.MainThreadScheduler)
                  .Subscribe(x =>
                   {
                       PositionCalculator.Inputs.MaxStrokeIncrements = (uint?)x;
                   });

            Facade.AbsoluteValueEndpositionCurrentPositionPzd.Value.ValueBaseObs.GetSubject()
                  .ObserveOn(MainThreadHelper.MainThreadScheduler)
                  .Subscribe(x =>
                   {
                       PositionCalculator.Inputs.IncrementsActual = (uint?)x;
                   });

            Facade.AbsoluteValueEndpositionClosePrm.Value.ValueBaseObs.GetSubject()
                  .ObserveOn(MainThreadHelper.MainThreadScheduler)
                  .Subscribe(x =>
                   {
                       // The raw value is stored first so a later rotation change can re-route it.
                       // With close = 1000 and open = 5000, clockwise gives IncrementsClose 1000
                       // and IncrementsOpen 5000, while counter-clockwise gives IncrementsOpen
                       // 1000 and IncrementsClose 5000. If rotation is not known yet, only the
                       // original is stored and the rotation handler copies it later.
                       PositionCalculator.Inputs.OriginalIncrementsClose = (uint?)x;
                       if (PositionCalculator.Inputs.Rotation == Rotation.Clockwise)
                           PositionCalculator.Inputs.IncrementsClose = PositionCalculator.Inputs.OriginalIncrementsClose;
                       else if (PositionCalculator.Inputs.Rotation == Rotation.CounterClockwise)
                           PositionCalculator.Inputs.IncrementsOpen = PositionCalculator.Inputs.OriginalIncrementsClose;
                   });
            Facade.AbsoluteValueEndpositionOpenPrm.Value.ValueBaseObs.GetSubject()
                  .ObserveOn(MainThreadHelper.MainThreadScheduler)
                  .Subscribe(x =>
                   {
                       // This mirrors the close handler: under counter-clockwise rotation, the raw
                       // open count feeds IncrementsClose.
                       PositionCalculator.Inputs.OriginalIncrementsOpen = (uint?)x;
                       if (PositionCalculator.Inputs.Rotation == Rotation.Clockwise)
                           PositionCalculator.Inputs.IncrementsOpen = PositionCalculator.Inputs.OriginalIncrementsOpen;
                       else if (PositionCalculator.Inputs.Rotation == Rotation.CounterClockwise)
                           PositionCalculator.Inputs.IncrementsClose = PositionCalculator.Inputs.OriginalIncrementsOpen;
                   });

            // The calculator takes the current percentage as a double. Null passes through as
            // null, not zero.
            CurrentPosition.ObserveOn(MainThreadHelper.MainThreadScheduler)
                           .Subscribe(x => PositionCalculator.Inputs.ActualControlPercentagePosition = x == null ? null : Convert.ToDouble(x));
            // The calculator's overflow-aware position is converted back to decimal to match
            // CurrentPosition. A null output stays null.
            CurrentPositionWithOverflow = PositionCalculator.Outputs.ActualPositionWithOverflowObs
                                                            .Select(x => x == null ? null : (decimal?)Convert.ToDecimal(x));
        }

        /// <summary>
        /// The identity Select hands callers a plain observable over the subject rather than the
        /// subject object itself.
        /// </summary>
        public IObservable<bool?> EndPositionOpenReached => Facade.EndPositionOpenReachedPzd.Value.ValueObs.GetSubject(nameof(EndPositionOpenReached)).Select(x => x);

        public IObservable<bool?> EndPositionCloseReached => Facade.EndPositionCloseReachedPzd.Value.ValueObs.GetSubject(nameof(EndPositionCloseReached)).Select(x => x);

        public IObservable<EndPositionType> EndPositionCloseType => Facade.EndPositionCloseSeatingPrm.Value.ValueObs.GetSubject(nameof(EndPositionCloseType))
                                                                          .Select(ToEndPositionType);

        /// <summary>
        /// Enabling a teach mode is allowed only when CanSetEndPositions is None and neither the
        /// open nor the close setting mode is active. CombineLatest emits nothing until all three
        /// sources have produced a value.
        /// </summary>
        public IObservable<bool> CanEnableEndPositionOpen => _canSetEndPositionOpen ??= Observable.CombineLatest(
                CanSetEndPositions,
                SettingEndPositionOpenEnabled,
                SettingEndPositionCloseEnabled,
                (canSet, openEnabled, closeEnabled) => canSet == CanSetEndpoints.None && !openEnabled && !closeEnabled
            );

        /// <summary>
        /// Uses the same condition as CanEnableEndPositionOpen, so both enable actions become
        /// available or unavailable together.
        /// </summary>
        public IObservable<bool> CanEnableEndPositionClose => _canEnableEndPositionClose ??= Observable.CombineLatest(
                CanSetEndPositions,
                SettingEndPositionOpenEnabled,
                SettingEndPositionCloseEnabled,
                (canSet, openEnabled, closeEnabled) => canSet == CanSetEndpoints.None && !openEnabled && !closeEnabled
            );

        /// <summary>
        /// Setting the open end position needs the open setting mode active (raw value 3) and
        /// CanSetEndPositions equal to None. For example, open enabled with None gives true, while
        /// open enabled with any other CanSetEndpoints value gives false.
        /// </summary>
        public IObservable<bool> CanSetEndPositionOpen => _canEndPositionOpen ??= Observable.CombineLatest(
                SettingEndPositionOpenEnabled, CanSetEndPositions,
                (enabled, canSet) => enabled && canSet == CanSetEndpoints.None
            );

        /// <summary>
        /// Cancelling uses exactly the same condition as setting, so the cancel and set actions for
        /// the open side are available together.
        /// </summary>
        public IObservable<bool> CanCancelSetEndPositionOpen => _canCancelSetEndPositionOpen ??= Observable.CombineLatest(
                SettingEndPositionOpenEnabled, CanSetEndPositions,
                (enabled, canSet) => enabled && canSet == CanSetEndpoints.None
            );

        public IObservable<bool> CanSetEndPositionClose => _canEndPositionClose ??= Observable.CombineLatest(
                SettingEndPositionCloseEnabled, CanSetEndPositions,
                (enabled, canSet) => enabled && canSet == CanSetEndpoints.None
            );

        public IObservable<bool> CanCancelSetEndPositionClose => _canCancelSetEndPositionClose ??= Observable.CombineLatest(
                SettingEndPositionCloseEnabled, CanSetEndPositions,
                (enabled, canSet) => enabled && canSet == CanSetEndpoints.None
            );

        /// <summary>
        /// Emits whenever the seating parameter's SelectedValue property changes, rather than on
        /// raw value updates.
        /// </summary>
        public IObservable<SelectableValueListItem> EndPositionOpenValueListItem =>
            Facade.EndPositionOpenSeatingPrm.Value.WhenAnyValue(x => x.SelectedValue);

        public IObservable<SelectableValueListItem> EndPositionCloseValueListItem =>
            Facade.EndPositionCloseSeatingPrm.Value.WhenAnyValue(x => x.SelectedValue);

        public DataObject EndPositionOpenDataObject => Facade.EndPositionOpenSeatingPrm;
        public DataObject EndPositionCloseDataObject => Facade.EndPositionCloseSeatingPrm;


        public IObservable<EndPositionType> EndPositionOpenType => Facade.EndPositionOpenSeatingPrm.Value.ValueObs.GetSubject(nameof(EndPositionOpenType))
                                                                         .Select(ToEndPositionType);

        /// <summary>
        /// The constructor's subscriptions write this calculator's Inputs on the main-thread
        /// scheduler. Consumers read its Outputs.
        /// </summary>
        public PositionCalculator PositionCalculator { get; }


        public IObservable<uint> PositionDecimalPlaces { get; }
        public IObservable<decimal> PositionValueLowLimit { get; }
        public IObservable<decimal> PositionValueHighLimit { get; }
        public IObservable<bool> LimitPosition { get; }
        public IObservable<bool> SettingEndPositionOpenEnabled { get; }
        public IObservable<bool> SettingEndPositionCloseEnabled { get; }
        public IObservable<ValveClosingDirections> ValveClosingDirection => Facade.ClosingRotationPrm.Value.ValueObs.GetSubject(nameof(ValveClosingDirection))
                                                                                   .Select(ToValveClosingDirection);

        public IObservable<EndPositionType> EndPositionOpenSeating => Facade.EndPositionOpenSeatingPrm.Value.ValueObs.GetSubject(nameof(EndPositionOpenSeating))
                                                                            .Select(ToEndPositionType);

        public IObservable<EndPositionType> EndPositionCloseSeating => Facade.EndPositionCloseSeatingPrm.Value.ValueObs.GetSubject(nameof(EndPositionCloseSeating))
                                                                             .Select(ToEndPositionType);

        public IObservable<decimal?> CurrentPosition { get; }
        public IObservable<decimal?> CurrentPositionWithOverflow { get; }
        /// <summary>
        /// CanSetEndpoints.None is the only value under which any enable, set or cancel gate can
        /// yield true.
        /// </summary>
        public abstract IObservable<CanSetEndpoints> CanSetEndPositions { get; }
        public IObservable<string> PositionUnit { get; }
        protected abstract uint MwgResolution { get; }

        /// <summary>
        /// Null maps to Undefined, 0 maps to Right, and every non-zero value maps to Left. For
        /// example, 1 gives Left and 7 also gives Left.
        /// </summary>
        private static ValveClosingDirections ToValveClosingDirection(uint? x)
        {
            if (x == null)
                return ValveClosingDirections.Undefined;

            return x.Value == 0 ? ValveClosingDirections.Right : ValveClosingDirections.Left;
        }

        /// <summary>
        /// Null maps to Unknown, 0 maps to Limit, and any non-zero value maps to Torque.
        /// </summary>
        private static EndPositionType ToEndPositionType(uint? x)
        {
            if (x == null)
                return EndPositionType.Unknown;

            return x.Value == 0 ? EndPositionType.Limit : EndPositionType.Torque;
        }

        /// <summary>
        /// Parameters are either subscribed to or read once, depending on device support. Process
        /// data is always monitored. Each call is awaited in turn, so a failure stops the remaining
        /// calls in sequence.
        /// </summary>
        public override async Task Init()
        {
            if (Features.IsParameterSubscriptionSupported)
            {
                await StartMonitoringAsync(Facade.SetEndPositionActivationPrm);
                await StartMonitoringAsync(Facade.SetEndPositionUnlockPrm);
                await StartMonitoringAsync(Facade.ClosingRotationPrm);
                await StartMonitoringAsync(Facade.EndPositionOpenSeatingPrm);
                await StartMonitoringAsync(Facade.EndPositionCloseSeatingPrm);
                await StartMonitoringAsync(Facade.SetEndPositionOpenEnabledPrm);
                await StartMonitoringAsync(Facade.SetEndPositionCloseEnabledPrm);
                await StartMonitoringAsync(Facade.AbsoluteValueEndpositionOpenPrm);
                await StartMonitoringAsync(Facade.AbsoluteValueEndpositionClosePrm);
                await StartMonitoringAsync(Facade.MaxStrokePrm);
            }
            else
            {
                await ReadValueAsync(Facade.SetEndPositionActivationPrm);
                await ReadValueAsync(Facade.SetEndPositionUnlockPrm);
                await ReadValueAsync(Facade.ClosingRotationPrm);
                await ReadValueAsync(Facade.EndPositionOpenSeatingPrm);
                await ReadValueAsync(Facade.EndPositionCloseSeatingPrm);
                await ReadValueAsync(Facade.SetEndPositionOpenEnabledPrm);
                await ReadValueAsync(Facade.SetEndPositionCloseEnabledPrm);
                await ReadValueAsync(Facade.AbsoluteValueEndpositionOpenPrm);
                await ReadValueAsync(Facade.AbsoluteValueEndpositionClosePrm);
                await ReadValueAsync(Facade.MaxStrokePrm);
            }

            // End-position flags and the absolute current increments feed EndPositionOpenReached,
            // EndPositionCloseReached and the calculator's IncrementsActual input.
            await StartMonitoringAsync(Facade.EndPositionOpenReachedPzd);
            await StartMonitoringAsync(Facade.EndPositionCloseReachedPzd);
            await StartMonitoringAsync(Facade.AbsoluteValueEndpositionCurrentPositionPzd);

            if (Features.SynchronizedDataObjectsSupported)
            {
                await StartMonitoringAsync(Facade.PositionLimitedPzd);
            }
            else
            {
                await StartMonitoringAsync(Facade.PositionPzd);
            }
        }

        /// <summary>
        /// This mirrors Init. When parameters were only read once, nothing was subscribed for them,
        /// so only the process-data objects are stopped.
        /// </summary>
        public override async Task Uninit()
        {
            if (Features.IsParameterSubscriptionSupported)
            {
                await StopMonitoringAsync(Facade.SetEndPositionActivationPrm);
                await StopMonitoringAsync(Facade.SetEndPositionUnlockPrm);
                await StopMonitoringAsync(Facade.ClosingRotationPrm);
                await StopMonitoringAsync(Facade.EndPositionOpenSeatingPrm);
                await StopMonitoringAsync(Facade.EndPositionCloseSeatingPrm);
                await StopMonitoringAsync(Facade.SetEndPositionOpenEnabledPrm);
                await StopMonitoringAsync(Facade.SetEndPositionCloseEnabledPrm);
                await StopMonitoringAsync(Facade.AbsoluteValueEndpositionOpenPrm);
                await StopMonitoringAsync(Facade.AbsoluteValueEndpositionClosePrm);
                await StopMonitoringAsync(Facade.MaxStrokePrm);
            }

            await StopMonitoringAsync(Facade.EndPositionOpenReachedPzd);
            await StopMonitoringAsync(Facade.EndPositionCloseReachedPzd);
            await StopMonitoringAsync(Facade.AbsoluteValueEndpositionCurrentPositionPzd);

            // The feature check must match the one in Init, or the wrong position object would be
            // stopped and the monitored one left running.
            if (Features.SynchronizedDataObjectsSupported)
            {
                await StopMonitoringAsync(Facade.PositionLimitedPzd);
            }
            else
            {
                await StopMonitoringAsync(Facade.PositionPzd);
            }
        }

        /// <summary>
        /// The command parameter write runs on the thread pool. The method returns true unless the
        /// service result reports an error, and it sends no value with the command.
        /// </summary>
        public async Task<bool> EnableSetEndpointOpenAsync()
        {
            var resTask = await Task.Run(() => _deviceService.WriteCommandParameter(DataObjectHelper.GetIdentifier(ParameterId.PRM_4852_SetAdjustEndPositionOpen)));
            return !resTask.HasError;
        }

        /// <summary>
        /// This command is meant to follow EnableSetEndpointOpenAsync, which CanSetEndPositionOpen
        /// reflects by requiring the open setting mode to be active.
        /// </summary>
        public async Task<bool> SetEndPointOpenAsync()
        {
            var resTask = await Task.Run(() => _deviceService.WriteCommandParameter(DataObjectHelper.GetIdentifier(ParameterId.PRM_4853_SetEndPositionOpen)));
            return !resTask.HasError;
        }

        /// <summary>
        /// Like the open variant, this writes a command parameter off the calling thread and
        /// reports success as the absence of an error in the result.
        /// </summary>
        public async Task<bool> EnableSetEndpointCloseAsync()
        {
            var resTask = await Task.Run(() => _deviceService.WriteCommandParameter(DataObjectHelper.GetIdentifier(ParameterId.PRM_4847_SetAdjustEndPositionClose)));
            return !resTask.HasError;
        }

        public async Task<bool> SetEndPointCloseAsync()
        {
            var resTask = await Task.Run(() => _deviceService.WriteCommandParameter(DataObjectHelper.GetIdentifier(ParameterId.PRM_4851_SetEndPositionClose)));
            return !resTask.HasError;
        }

        /// <summary>
        /// Cancelling writes to the same "setting enabled" parameter that
        /// SettingEndPositionCloseEnabled and SettingEndPositionOpenEnabled observe.
        /// </summary>
        public Task<bool> CancelSetEndPointCloseAsync() => CancelSetEndpointAsync(Facade.SetEndPositionCloseEnabledPrm);
        public Task<bool> CancelSetEndPointOpenAsync() => CancelSetEndpointAsync(Facade.SetEndPositionOpenEnabledPrm);

        private static Task<bool> CancelSetEndpointAsync(DataObjectRenlanix<DataObjectValueScaled> @do)
        {
            // The local value is set to 2, marked as user input, and then written to the device.
            // Because only 3 counts as enabled, the setting-enabled stream reads false once this
            // value is observed. The returned bool is the result of that write.
            @do.Value.SetValue(2, OriginOfValue.UserInput);
            return @do.WriteValueAsync();
        }

        public void Dispose()
        {
        }
    }
}
