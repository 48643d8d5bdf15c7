/*
 * Drives a field device open or closed from a remote-control panel, at normal speed or at a fixed
 * slow speed, and stops it again. Device state arrives as raw strings through the
 * DataObjectsWithAction handlers, which update nullable state properties; observable pipelines
 * built from those properties enable the commands and stop a slow drive once its motion ends or an
 * end position is reached. Button presses and releases enter through the Update*ButtonPressed
 * methods, which share one semaphore so presses and releases run one after another. Every drive
 * path first takes control through TakeControlViewModel and stops the device before a new move,
 * except when already moving in that direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Helper;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.TakeControl;
using ReactiveUI;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.DriveCommand
{
    /// <summary>
    /// View model for the drive-command panel; the reactive commands only gate the buttons, while
    /// the actual device writes happen in the Update*ButtonPressed handlers.
    /// </summary>
    public class DriveCommandViewModel : RemoteControlBaseViewModel
    {
        /// <summary>
        /// Source of connection state, device capability flags and the data-object repository;
        /// capability flags are read both at construction and again on each press, release and
        /// enablement evaluation.
        /// </summary>
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        /// <summary>
        /// Single-slot gate (initial and maximum count 1) held for the whole of each press or
        /// release handler, so a release's stop can never interleave with the take-control, stop
        /// and move sequence of a press.
        /// </summary>
        private readonly SemaphoreSlim _driveCommandSemaphoreSlim;

        /// <summary>
        /// All capability-dependent wiring is decided here once: enablement pipelines, the
        /// slow-drive auto-stop subscriptions, and whether the self-holding and end-position speed
        /// data objects are fetched.
        /// </summary>
        public DriveCommandViewModel(PhysicalDeviceViewModel physicalDeviceViewModel, TakeControlViewModel takeControlViewModel, bool endpositionFunction) : base(physicalDeviceViewModel)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            TakeControlViewModel = takeControlViewModel;
            EndpositionFunction = endpositionFunction;
            ProductType = _physicalDeviceViewModel.ProductType;
            // Captured once; later changes on the device info service do not re-enable or disable
            // the slow commands.
            IsDrivingSlowSupported = _physicalDeviceViewModel.RenlanixDeviceInfoService.IsSlowDriveCommandSupported;

            // Count 1 of 1 makes this a mutex usable across awaits, which a lock statement would
            // not allow.
            _driveCommandSemaphoreSlim = new SemaphoreSlim(1, 1);

            // Open is enabled when connected, user level is at least 2, and either self-holding is
            // unsupported, manual pulse mode is supported, or the self-holding behaviour is known
            // and the device is not driving close, unless the behaviour is DirectOpenClose.
            // Example: self-holding supported, no manual pulse, behaviour still null → disabled
            // until the parameter has been read; behaviour Open while closing → disabled;
            // DirectOpenClose while closing → enabled.
            IObservable<bool> canEnableButtonDriveOpenObs = Observable.CombineLatest(
                _physicalDeviceViewModel.IsConnectedObs,
                SelfHoldingBehaviorObs,
                IsDrivingCloseObs,
                UserLevelObs,
                (connected, selfHoldingBehavior, drivingClose, currentUserLevel) =>
                {
                    // A null connection state counts as disconnected through GetValueOrDefault,
                    // and a null driving state counts as not driving.
                    return connected.GetValueOrDefault()
                        && currentUserLevel >= 2
                        && (!_physicalDeviceViewModel.RenlanixDeviceInfoService.IsDriveCommandSelfHoldingSupported
                            || _physicalDeviceViewModel.RenlanixDeviceInfoService.IsManualPulseDriveModeSupported
                            || (_physicalDeviceViewModel.RenlanixDeviceInfoService.IsDriveCommandSelfHoldingSupported
                                && selfHoldingBehavior.HasValue
                                && (!drivingClose.GetValueOrDefault() || selfHoldingBehavior.Value == RemoteControl.DriveCommand.SelfHoldingBehavior.DirectOpenClose)));
                });

            // Mirror of the open rule with the directions swapped: close is blocked while driving
            // open unless the self-holding behaviour is DirectOpenClose.
            IObservable<bool> canEnableButtonDriveCloseObs = Observable.CombineLatest(
                _physicalDeviceViewModel.IsConnectedObs,
                SelfHoldingBehaviorObs,
                IsDrivingOpenObs,
                UserLevelObs,
                (connected, selfHoldingBehavior, drivingOpen, currentUserLevel) =>
                {
                    return connected.GetValueOrDefault()
                        && currentUserLevel >= 2
                        && (!_physicalDeviceViewModel.RenlanixDeviceInfoService.IsDriveCommandSelfHoldingSupported
                            || _physicalDeviceViewModel.RenlanixDeviceInfoService.IsManualPulseDriveModeSupported
                            || (_physicalDeviceViewModel.RenlanixDeviceInfoService.IsDriveCommandSelfHoldingSupported
                                && selfHoldingBehavior.HasValue
                                && (!drivingOpen.GetValueOrDefault() || selfHoldingBehavior.Value == RemoteControl.DriveCommand.SelfHoldingBehavior.DirectOpenClose)));
                });

            // Auto-stop for a slow close: emits true when a slow close is flagged and either the
            // close motion has just gone from true to false or the close end position reports
            // reached. CombineWithPrevious starts from null, so the first emission cannot look
            // like a finished drive.
            Observable.CombineLatest(
                    IsDrivingCloseObs.CombineWithPrevious(null),
                    DriveCloseSlowObs,
                    EndPositionCloseReachedObs,
                    (isDrivingCloseSortedPair, drivingCloseSlow, closeReached) =>
                    {
                        // Without an active slow close there is nothing to undo, so a normal-speed
                        // close ending never triggers the slow cleanup.
                        if (!drivingCloseSlow.GetValueOrDefault())
                        {
                            return false;
                        }

                        // The update handlers write false before collapsing it to null, so this
                        // true-to-false step is what marks the end of a drive; a later
                        // false-to-null step does not match.
                        if (isDrivingCloseSortedPair.Previous == true && isDrivingCloseSortedPair.Current == false)
                        {
                            return true;
                        }

                        // Null end-position data counts as not reached.
                        return closeReached.GetValueOrDefault();
                    })
                .Do(async stopRequired =>
                {
                    if (stopRequired)
                    {
                        await CheckStopDriveSlowAsync();
                    }
                })
                .Subscribe()
                .DisposeWith(CompositeDisposable);

            // Same auto-stop logic for a slow open, driven by the open motion flag and the open
            // end position.
            Observable.CombineLatest(
                    IsDrivingOpenObs.CombineWithPrevious(null),
                    DriveOpenSlowObs,
                    EndPositionOpenReachedObs,
                    (isDrivingOpenSortedPair, drivingOpenSlow, openReached) =>
                    {
                        if (!drivingOpenSlow.GetValueOrDefault())
                        {
                            return false;
                        }

                        if (isDrivingOpenSortedPair.Previous == true && isDrivingOpenSortedPair.Current == false)
                        {
                            return true;
                        }

                        return openReached.GetValueOrDefault();
                    })
                .Do(async stopRequired =>
                {
                    if (stopRequired)
                    {
                        await CheckStopDriveSlowAsync();
                    }
                })
                .Subscribe()
                .DisposeWith(CompositeDisposable);

            // The execute body is a completed no-op task, so these commands serve only to expose
            // their enablement to the view; the device writes come from the Update*ButtonPressed
            // methods.
            DriveOpenCommand = ReactiveCommand.CreateFromTask(DoNothing, canEnableButtonDriveOpenObs).DisposeWith(CompositeDisposable);
            DriveCloseCommand = ReactiveCommand.CreateFromTask(DoNothing, canEnableButtonDriveCloseObs).DisposeWith(CompositeDisposable);
            // Observable.Return emits the captured capability once, so when slow drive is
            // unsupported the slow buttons stay disabled whatever the open or close rule says.
            DriveOpenSlowCommand = ReactiveCommand.CreateFromTask(DoNothing, canEnableButtonDriveOpenObs.CombineLatest(Observable.Return(IsDrivingSlowSupported), (canDriveOpen, isDrivingSlowSupported) => canDriveOpen && isDrivingSlowSupported)).DisposeWith(CompositeDisposable);
            DriveCloseSlowCommand = ReactiveCommand.CreateFromTask(DoNothing, canEnableButtonDriveCloseObs.CombineLatest(Observable.Return(IsDrivingSlowSupported), (canDriveClose, isDrivingSlowSupported) => canDriveClose && isDrivingSlowSupported)).DisposeWith(CompositeDisposable);
            // Stop only needs a connection and user level 2 or higher; unlike the drive rules it
            // ignores self-holding and current motion. Its result is the bool from StopAsync.
            StopCommand = ReactiveCommand.CreateFromTask(StopAsync, Observable.CombineLatest(
                    _physicalDeviceViewModel.IsConnectedObs,
                    UserLevelObs,
                    (connected, currentUserLevel) =>
                    {
                        if (!connected.GetValueOrDefault()
                            || currentUserLevel < 2)
                        {
                            return false;
                        }

                        return true;
                    }))
                .DisposeWith(CompositeDisposable);

            // Fetched only on devices with self-holding support, so SelfHoldingBehaviorDataObject
            // is null otherwise; the same condition decides whether the self-holding handler is
            // registered in DataObjectsWithAction.
            if (_physicalDeviceViewModel.RenlanixDeviceInfoService.IsDriveCommandSelfHoldingSupported)
            {
                SelfHoldingBehaviorDataObject = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix
                    .GetRenlanix<Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueEnum>(PrmSelfHoldingBehaviorIdentifier);
            }

            // The slow-drive start and cleanup test this for null and then skip the end-position
            // speed writes, so slow driving still works without it.
            _speedSpecificationEndPositionDataobject = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix
                .GetRenlanix<Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled>(PzdSpeedSpecificationEndPositionIdentifier);
        }

        public bool IsDrivingSlowSupported { get; }
        /// <summary>
        /// Written as the invariant-culture string "100" into the speed process data and, when
        /// present, the end-position speed while a slow drive is active.
        /// </summary>
        private readonly ushort _slowSpeed = 100;
        private Task DriveCloseSlowImpl()
        {
            return DriveSlowImpl(PzdRotationalSpeedCloseIdentifier.GetDataObjectId(), DriveDirection.Close);
        }

        private Task DriveOpenSlowImpl()
        {
            return DriveSlowImpl(PzdRotationalSpeedOpenIdentifier.GetDataObjectId(), DriveDirection.Open);
        }

        /// <summary>
        /// Starts a slow drive by putting the device into constant-value simulation and overriding
        /// the speed objects with _slowSpeed before issuing a normal move. The steps in order: take
        /// control, undo any earlier slow drive, refuse if a simulation is still active, stop,
        /// enable global then local simulation, write the speed, raise the slow flag, move. The
        /// slow flag is what CheckStopDriveSlowAsync later uses to reverse these simulation writes.
        /// </summary>
        private async Task DriveSlowImpl(ushort procDataIdentifier, DriveDirection driveDirection)
        {
            if (driveDirection == DriveDirection.Undefined)
            {
                throw new InvalidOperationException($"invalid drive direction '{driveDirection}'");
            }

            // Without control no write is attempted; a failed take-control returns silently, since
            // no error message is shown on this path.
            if (TakeControlViewModel.IsControlled != true)
            {
                bool takeControlSuccess = await TakeControlViewModel.TryTakeControlAsync();

                if (takeControlSuccess == false)
                {
                    return;
                }
            }

            // None of the below commands would do anything, if device should currently be connected to FieldCheck
            // But we do not apply them, depending on different use cases
            // We apply them for self-holding behaviour when releasing button after drive command with CS2 (handled externally)
            // We handle the in doubt situation here, which wouldn't occur anyhow (e.g. starting drive but FC is connected)

            await CheckStopDriveSlowAsync(); // handle doubtful situations where CS2 is connected

            // Checked after the slow cleanup above, so a simulation this view model itself
            // switched on has already been turned off and only other active simulation blocks the
            // slow drive.
            if (RenlanixService.IsAnyGlobalSimulationActive)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_GlobalSimulationAlreadyActive);
                return;
            }

            // Stopping first means the slow move never starts on top of a running motion; on
            // failure nothing has been simulated yet, so returning leaves no simulation to undo.
            if (await StopAsync() == false)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_RemoteControl_ErrorOnStopCommand);
                return;
            }

            // Global simulation is enabled before the local overrides; the cleanup reverses this
            // order, clearing local overrides first and global simulation last.
            await RenlanixService.WriteGlobalSimulationAsync(DataObjectType.Const, true);

            // The first write switches the speed object to simulated, the second supplies the
            // value; the same pair is repeated for the end-position speed.
            await RenlanixService.WriteLocalSimulationAsync(procDataIdentifier, DataObjectType.Const, true);
            await RenlanixService.WriteLocalSimulationAsync(procDataIdentifier, DataObjectType.Const, _slowSpeed.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (_speedSpecificationEndPositionDataobject != null)
            {
                await RenlanixService.WriteLocalSimulationAsync(PzdSpeedSpecificationEndPositionIdentifier.GetDataObjectId(), DataObjectType.Const, true);
                await RenlanixService.WriteLocalSimulationAsync(PzdSpeedSpecificationEndPositionIdentifier.GetDataObjectId(), DataObjectType.Const, _slowSpeed.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            // The flag is raised before the move is written, so the auto-stop pipelines are
            // already watching when motion starts.
            switch (driveDirection)
            {
                case DriveDirection.Open:
                    IsDrivingOpenSlow = true;
                    break;
                case DriveDirection.Close:
                    IsDrivingCloseSlow = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(driveDirection), driveDirection, null);
            }

            // The Undefined case was rejected at the top, so only Open and Close reach here; the
            // default arms cover any other enum value.
            AppResponseMoveCommand moveResult = driveDirection switch
            {
                DriveDirection.Open => await RenlanixService.WriteMoveOpenAsync(),
                DriveDirection.Close => await RenlanixService.WriteMoveCloseAsync(),
                _ => throw new ArgumentOutOfRangeException(nameof(driveDirection), driveDirection, null),
            };

            // A failed move only shows an error; the simulation and slow flag stay set until a
            // stop or one of the auto-stop pipelines calls CheckStopDriveSlowAsync.
            if (moveResult.Error)
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_RemoteControl_DriveCommandError);
            }
        }

        public bool EndpositionFunction { get; }

        /// <summary>
        /// Handles release of a close button (normal or slow). It does nothing unless the device
        /// supports self-holding or manual pulse mode with TipOperation on, and it needs a live
        /// connection and held control. It then stops only when the behaviour is DirectOpenClose or
        /// Open, or when pulse mode is active. Example: behaviour Close, no pulse mode → release
        /// sends no stop and the close keeps running.
        /// </summary>
        private async Task CheckStopCloseAsync()
        {
            // When neither self-holding nor active pulse mode applies, a release sends no stop
            // from here; stopping then comes from the stop command or, for slow drives, the
            // auto-stop pipelines.
            bool selfHoldingSupportedOrManualPulseActive = _physicalDeviceViewModel.RenlanixDeviceInfoService.IsDriveCommandSelfHoldingSupported
                                                           || (_physicalDeviceViewModel.RenlanixDeviceInfoService.IsManualPulseDriveModeSupported && TipOperation);

            if (selfHoldingSupportedOrManualPulseActive == false)
            {
                return;
            }

            if (_physicalDeviceViewModel.IsConnected == false)
            {
                return;
            }

            // Unlike the press paths, a release never tries to take control; without control it
            // just returns.
            bool isControlled = TakeControlViewModel.IsControlled == true;

            if (isControlled == false)
            {
                return;
            }

            // A null behaviour matches neither pattern, so only the pulse-mode condition can
            // trigger the stop then.
            bool selfHoldingBehaviorCondition = this.SelfHoldingBehavior is RemoteControl.DriveCommand.SelfHoldingBehavior.DirectOpenClose or RemoteControl.DriveCommand.SelfHoldingBehavior.Open;
            bool manualPulseDriveCondition = _physicalDeviceViewModel.RenlanixDeviceInfoService.IsManualPulseDriveModeSupported && TipOperation;

            if (selfHoldingBehaviorCondition || manualPulseDriveCondition)
            {
                await StopAsync();
            }
        }

        /// <summary>
        /// Release of an open button, the mirror of CheckStopCloseAsync: here behaviours
        /// DirectOpenClose or Close trigger the stop, so with behaviour Open the open motion
        /// continues after release.
        /// </summary>
        private async Task CheckStopOpenAsync()
        {
            bool selfHoldingSupportedOrManualPulseActive = _physicalDeviceViewModel.RenlanixDeviceInfoService.IsDriveCommandSelfHoldingSupported
                                                           || (_physicalDeviceViewModel.RenlanixDeviceInfoService.IsManualPulseDriveModeSupported && TipOperation);

            if (selfHoldingSupportedOrManualPulseActive == false)
            {
                return;
            }

            if (_physicalDeviceViewModel.IsConnected == false)
            {
                return;
            }

            bool isControlled = TakeControlViewModel.IsControlled == true;

            if (isControlled == false)
            {
                return;
            }


            // Example: behaviour Open with pulse mode off → both conditions false, so no stop is
            // written.
            bool selfHoldingBehaviorCondition = this.SelfHoldingBehavior is RemoteControl.DriveCommand.SelfHoldingBehavior.DirectOpenClose or RemoteControl.DriveCommand.SelfHoldingBehavior.Close;
            bool manualPulseDriveCondition = _physicalDeviceViewModel.RenlanixDeviceInfoService.IsManualPulseDriveModeSupported && TipOperation;

            if (selfHoldingBehaviorCondition || manualPulseDriveCondition)
            {
                await StopAsync();
            }
        }

        public TakeControlViewModel TakeControlViewModel { get; }

        /// <summary>
        /// Undoes any slow-drive simulation before giving up control, since releasing control first
        /// would leave no control for the stop and simulation-reset writes.
        /// </summary>
        protected override async Task DisposeAsync()
        {
            // stop slow drive command, if active
            await CheckStopDriveSlowAsync();


            // Only releases control this instance may hold; if control was never taken, nothing is
            // released.
            if (TakeControlViewModel.IsControlled == true)
            {
                // dispose here, due to eventual force open - shutdown of connection
                await TakeControlViewModel.ReleaseControlAsync(false);
            }
        }

        /// <summary>
        /// Each state property is backed by a BehaviorSubjectEx seeded with null, so null means
        /// unknown until the first device value arrives; the setter pushes the value to the subject
        /// and then raises PropertyChanged for bindings.
        /// </summary>
        private readonly BehaviorSubjectEx<bool?> _isDrivingSubject = new BehaviorSubjectEx<bool?>(null);

        /// <summary>Only needed for setting the background brush of the body layout according to the movement state.</summary>
        public bool? IsDriving
        {
            get => _isDrivingSubject.GetSubject(nameof(IsDriving)).Value;
            set
            {
                _isDrivingSubject.GetSubject(nameof(IsDriving)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> IsDrivingObs => _isDrivingSubject.GetSubject(nameof(IsDrivingObs));

        private readonly BehaviorSubjectEx<bool?> _isDrivingOpenSubject = new BehaviorSubjectEx<bool?>(null);

        /// <summary>Needed for setting the actuator state (moves end drive image).</summary>
        public bool? IsDrivingOpen
        {
            get => _isDrivingOpenSubject.GetSubject(nameof(IsDrivingOpen)).Value;
            set
            {
                _isDrivingOpenSubject.GetSubject(nameof(IsDrivingOpen)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> IsDrivingOpenObs => _isDrivingOpenSubject.GetSubject(nameof(IsDrivingOpenObs));

        private readonly BehaviorSubjectEx<bool?> _isDrivingCloseSubject = new BehaviorSubjectEx<bool?>(null);

        /// <summary>Needed for setting the actuator state (moves end drive image).</summary>
        public bool? IsDrivingClose
        {
            get => _isDrivingCloseSubject.GetSubject(nameof(IsDrivingClose)).Value;
            set
            {
                _isDrivingCloseSubject.GetSubject(nameof(IsDrivingClose)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> IsDrivingCloseObs => _isDrivingCloseSubject.GetSubject(nameof(IsDrivingCloseObs));

        private readonly BehaviorSubjectEx<bool?> _endPositionOpenReachedSubject = new BehaviorSubjectEx<bool?>(null);


        /// <summary>Needed for setting the actuator state.</summary>
        public bool? EndPositionOpenReached
        {
            get => _endPositionOpenReachedSubject.GetSubject(nameof(EndPositionOpenReached)).Value;
            set
            {
                _endPositionOpenReachedSubject.GetSubject(nameof(EndPositionOpenReached)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> EndPositionOpenReachedObs => _endPositionOpenReachedSubject.GetSubject(nameof(EndPositionOpenReachedObs));

        private readonly BehaviorSubjectEx<bool?> _endPositionCloseReachedSubject = new BehaviorSubjectEx<bool?>(null);

        public bool? EndPositionCloseReached
        {
            get => _endPositionCloseReachedSubject.GetSubject(nameof(EndPositionCloseReached)).Value;
            set
            {
                _endPositionCloseReachedSubject.GetSubject(nameof(EndPositionCloseReached)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> EndPositionCloseReachedObs => _endPositionCloseReachedSubject.GetSubject(nameof(EndPositionCloseReachedObs));

        /// <summary>
        /// Null until the self-holding parameter has been read, which keeps the self-holding
        /// branches of the enablement rules false; on devices without self-holding support no
        /// handler sets it, so it stays null.
        /// </summary>
        private readonly BehaviorSubjectEx<SelfHoldingBehavior?> _selfHoldingBehaviorSubject = new BehaviorSubjectEx<SelfHoldingBehavior?>(null);

        public SelfHoldingBehavior? SelfHoldingBehavior
        {
            get => _selfHoldingBehaviorSubject.GetSubject(nameof(SelfHoldingBehavior)).Value;
            set
            {
                _selfHoldingBehaviorSubject.GetSubject(nameof(SelfHoldingBehavior)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<SelfHoldingBehavior?> SelfHoldingBehaviorObs => _selfHoldingBehaviorSubject.GetSubject(nameof(SelfHoldingBehaviorObs));

        public ProductType ProductType { get; }

        /// <summary>
        /// Set only by DriveSlowImpl and cleared only by CheckStopDriveSlowAsync; its observable
        /// feeds the slow-open auto-stop pipeline.
        /// </summary>
        private readonly BehaviorSubjectEx<bool?> _driveOpenSlowSubject = new BehaviorSubjectEx<bool?>(null);

        public bool? IsDrivingOpenSlow
        {
            get => _driveOpenSlowSubject.GetSubject(nameof(IsDrivingOpenSlow)).Value;
            set
            {
                _driveOpenSlowSubject.GetSubject(nameof(IsDrivingOpenSlow)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> DriveOpenSlowObs => _driveOpenSlowSubject.GetSubject(nameof(DriveOpenSlowObs));

        private readonly BehaviorSubjectEx<bool?> _driveCloseSlowSubject = new BehaviorSubjectEx<bool?>(null);

        public bool? IsDrivingCloseSlow
        {
            get => _driveCloseSlowSubject.GetSubject(nameof(IsDrivingCloseSlow)).Value;
            set
            {
                _driveCloseSlowSubject.GetSubject(nameof(IsDrivingCloseSlow)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> DriveCloseSlowObs => _driveCloseSlowSubject.GetSubject(nameof(DriveCloseSlowObs));

        /// <summary>
        /// Undoes a slow drive: for each active slow flag it writes a stop, ends the local speed
        /// simulation, ends the end-position speed simulation if that object exists, ends global
        /// simulation and clears the flag. Both directions are handled independently, so if both
        /// flags were set the stop and reset run twice.
        /// </summary>
        private async Task CheckStopDriveSlowAsync()
        {
            if (IsDrivingCloseSlow == true || IsDrivingOpenSlow == true)
            {
                // On a device without slow-drive support the flags are left as they are and
                // nothing is written.
                if (_physicalDeviceViewModel.RenlanixDeviceInfoService.IsSlowDriveCommandSupported)
                {
                    if (IsDrivingCloseSlow == true)
                    {
                        await RenlanixService.WriteMoveStopAsync();
                        await RenlanixService.WriteLocalSimulationAsync(PzdRotationalSpeedCloseIdentifier.GetDataObjectId(), DataObjectType.Const, false);
                        if (_speedSpecificationEndPositionDataobject != null)
                        {
                            await RenlanixService.WriteLocalSimulationAsync(PzdSpeedSpecificationEndPositionIdentifier.GetDataObjectId(), DataObjectType.Const, false);
                        }

                        await RenlanixService.WriteGlobalSimulationAsync(DataObjectType.Const, false);

                        IsDrivingCloseSlow = false;
                    }

                    // Not an else branch: a true IsDrivingOpenSlow is handled even after the close
                    // branch has run.
                    if (IsDrivingOpenSlow == true)
                    {
                        await RenlanixService.WriteMoveStopAsync();
                        await RenlanixService.WriteLocalSimulationAsync(PzdRotationalSpeedOpenIdentifier.GetDataObjectId(), DataObjectType.Const, false);
                        if (_speedSpecificationEndPositionDataobject != null)
                        {
                            await RenlanixService.WriteLocalSimulationAsync(PzdSpeedSpecificationEndPositionIdentifier.GetDataObjectId(), DataObjectType.Const, false);
                        }

                        await RenlanixService.WriteGlobalSimulationAsync(DataObjectType.Const, false);

                        IsDrivingOpenSlow = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shared execute body for the four drive commands; see the comment on their creation.
        /// </summary>
        private static Task DoNothing()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Each identifier is recomputed from its enum id on every access; the same strings are
        /// used as the keys of DataObjectsWithAction and for the data-object lookups.
        /// </summary>
        private string PzdIsDrivingIdentifier => ProcDataId.PzdIsDriving.GetIdentifier();
        private string PzdIsDrivingOpenIdentifier => ProcDataId.PzdIsDrivingOpen.GetIdentifier();
        private string PzdIsDrivingCloseIdentifier => ProcDataId.PzdIsDrivingClose.GetIdentifier();
        private string PrmSelfHoldingBehaviorIdentifier => ParameterId.PRM_12_SelfHoldingBehavior.GetIdentifier();
        private string PzdEndPositionOpenReachedIdentifier => ProcDataId.PZD_258_EndPositionOpenReached.GetIdentifier();
        private string PzdEndPositionCloseReachedIdentifier => ProcDataId.PZD_259_EndPositionCloseReached.GetIdentifier();
        private string PzdRotationalSpeedOpenIdentifier => ProcDataId.PzdRotationalSpeedOpen.GetIdentifier();
        private string PzdRotationalSpeedCloseIdentifier => ProcDataId.PzdRotationalSpeedClose.GetIdentifier();
        private string PzdSpeedSpecificationEndPositionIdentifier => ProcDataId.PzdSpeedSpecificationEndPosition.GetIdentifier();

        /// <summary>
        /// The raw value is a ushort string converted to a nullable bool, so an unparsable value
        /// can leave the end-position state null, which the auto-stop treats as not reached.
        /// </summary>
        private void UpdateEndPositionCloseReached(string responseValue)
        {
            EndPositionCloseReached = DataObjectRawValueParser.ConvertUshortStringToNullableBool(responseValue);
        }

        private void UpdateEndPositionOpenReached(string responseValue)
        {
            EndPositionOpenReached = DataObjectRawValueParser.ConvertUshortStringToNullableBool(responseValue);
        }

        /// <summary>
        /// A false reading is rewritten to null, so after this returns the property holds only true
        /// or null; subscribers still receive the intermediate false, which the slow auto-stop uses
        /// to detect the end of a drive.
        /// </summary>
        private void UpdateIsDrivingClose(string responseValue)
        {
            IsDrivingClose = DataObjectRawValueParser.ConvertUshortStringToNullableBool(responseValue);

            if (IsDrivingClose == false)
            {
                IsDrivingClose = null;
            }
        }

        private void UpdateIsDrivingOpen(string responseValue)
        {
            IsDrivingOpen = DataObjectRawValueParser.ConvertUshortStringToNullableBool(responseValue);

            if (IsDrivingOpen == false)
            {
                IsDrivingOpen = null;
            }
        }

        /// <summary>
        /// Only the background of the body layout binds to this, so unlike the open and close
        /// states its false value is kept.
        /// </summary>
        private void UpdateIsDriving(string responseValue)
        {
            IsDriving = DataObjectRawValueParser.ConvertUshortStringToNullableBool(responseValue);
            // PzdIsDriving does not have to be set null here, because its DataObject has no invalid state
            // (contrary to the IsDrivingOpen/IsDrivingClose one) 
        }

        /// <summary>
        /// Parses an integer string into the SelfHoldingBehavior enum; the nullable target lets
        /// unreadable values become null.
        /// </summary>
        private void UpdateSelfHoldingBehavior(string responseValue)
        {
            SelfHoldingBehavior = DataObjectRawValueParser<SelfHoldingBehavior?>.ConvertIntStringToEnum(responseValue);
        }


        /// <summary>
        /// Lazily built map from data-object identifier to the handler that parses its raw string
        /// value into a state property.
        /// </summary>
        private Dictionary<string, Action<string>> _dataObjectsWithAction;
        protected override Dictionary<string, Action<string>> DataObjectsWithAction
        {
            get
            {
                // Built once and then reused, so the capability check below runs only on the first
                // access.
                if (_dataObjectsWithAction != null)
                {
                    return _dataObjectsWithAction;
                }

                _dataObjectsWithAction = new Dictionary<string, Action<string>>
                {
                    // Rest will be added within dataobjects list
                    { PzdIsDrivingIdentifier, UpdateIsDriving },
                    { PzdIsDrivingOpenIdentifier, UpdateIsDrivingOpen },
                    { PzdIsDrivingCloseIdentifier, UpdateIsDrivingClose },
                    { PzdEndPositionOpenReachedIdentifier, UpdateEndPositionOpenReached },
                    { PzdEndPositionCloseReachedIdentifier, UpdateEndPositionCloseReached },
                };

                // Registered only with self-holding support, matching the constructor's fetch of
                // SelfHoldingBehaviorDataObject.
                if (_physicalDeviceViewModel.RenlanixDeviceInfoService.IsDriveCommandSelfHoldingSupported)
                {
                    _dataObjectsWithAction.Add(PrmSelfHoldingBehaviorIdentifier, UpdateSelfHoldingBehavior);
                }

                return _dataObjectsWithAction;
            }
        }

        /// <summary>
        /// Entry point for the close button: a press drives close, a release may stop. Being async
        /// void, the caller gets no task, so the semaphore alone orders a press and its release
        /// when they arrive quickly.
        /// </summary>
        public async void UpdateCloseButtonPressed(bool pressed)
        {
            // Waits rather than skipping, so a release queued behind a slow press still runs after
            // the press sequence finishes.
            await _driveCommandSemaphoreSlim.WaitAsync();

            try
            {
                if (pressed)
                {
                    await DriveCloseAsync();
                }
                else
                {
                    await CheckStopCloseAsync();
                }
            }
            finally
            {
                _driveCommandSemaphoreSlim.Release();
            }
        }

        public async void UpdateOpenButtonPressed(bool pressed)
        {
            await _driveCommandSemaphoreSlim.WaitAsync();

            try
            {
                if (pressed)
                {
                    await DriveOpenAsync();
                }
                else
                {
                    await CheckStopOpenAsync();
                }
            }
            finally
            {
                _driveCommandSemaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Slow close press starts the slow drive; release goes through the same check as a normal
        /// close release, whose StopAsync clears the slow simulation when a slow flag is set.
        /// </summary>
        public async void UpdateCloseSlowButtonPressed(bool pressed)
        {
            await _driveCommandSemaphoreSlim.WaitAsync();

            try
            {
                if (pressed)
                {
                    await DriveCloseSlowImpl();
                    return;
                }

                await CheckStopCloseAsync();
            }
            finally
            {
                _driveCommandSemaphoreSlim.Release();
            }
        }

        public async void UpdateOpenSlowButtonPressed(bool pressed)
        {
            await _driveCommandSemaphoreSlim.WaitAsync();

            try
            {
                if (pressed)
                {
                    await DriveOpenSlowImpl();
                    return;
                }

                await CheckStopOpenAsync();
            }
            finally
            {
                _driveCommandSemaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Normal-speed close: take control, recheck connection and control, apply the same rule as
        /// the close button's enablement, undo any slow drive, stop unless already closing, then
        /// write the move.
        /// </summary>
        private async Task DriveCloseAsync()
        {
            // First, we need to take the control of the field device if it not already controlled
            if (TakeControlViewModel.IsControlled != true)
            {
                bool takeControlSuccess = await TakeControlViewModel.TryTakeControlAsync();

                if (takeControlSuccess == false)
                {
                    return;
                }
            }

            // Rechecked after the awaits above, because the connection or control may have been
            // lost while taking control.
            if (_physicalDeviceViewModel.IsConnected)
            {
                if (TakeControlViewModel.IsControlled == true)
                {
                    // Reads the current driving-open state rather than the observable, so a press
                    // that arrives while the button is enabled is rejected if the device has
                    // meanwhile started opening under a non-DirectOpenClose behaviour.
                    bool driveCommandSelfHoldingSupportedOrManualPulseActive = !_physicalDeviceViewModel.RenlanixDeviceInfoService.IsDriveCommandSelfHoldingSupported
                                                                               || _physicalDeviceViewModel.RenlanixDeviceInfoService.IsManualPulseDriveModeSupported
                                                                               || (_physicalDeviceViewModel.RenlanixDeviceInfoService.IsDriveCommandSelfHoldingSupported
                                                                                   && SelfHoldingBehavior.HasValue
                                                                                   && (IsDrivingOpen != true || SelfHoldingBehavior == RemoteControl.DriveCommand.SelfHoldingBehavior.DirectOpenClose));

                    if (driveCommandSelfHoldingSupportedOrManualPulseActive)
                    {
                        await CheckStopDriveSlowAsync(); // handle doubtful situations where CS2 is connected

                        // A close that is already running is not interrupted; any other state gets
                        // a stop first. Example: driving open with DirectOpenClose → stop, then
                        // move close.
                        if (IsDrivingClose != true)
                        {
                            bool stopCommandSuccess = await StopAsync();

                            if (stopCommandSuccess == false)
                            {
                                MessageBoxEx.ShowError(View, SoftwareTexts.T_RemoteControl_ErrorOnStopCommand);
                                return;
                            }
                        }

                        AppResponseMoveCommand moveResult = await RenlanixService.WriteMoveCloseAsync();

                        if (moveResult.Error)
                        {
                            MessageBoxEx.ShowError(SoftwareTexts.T_RemoteControl_DriveCommandError);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when a stop was issued or the slow cleanup ran, and false when control
        /// could not be taken or the plain stop write reported an error.
        /// </summary>
        private async Task<bool> StopAsync()
        {
            // First, we need to take the control of the field device if it not already controlled
            if (TakeControlViewModel.IsControlled != true)
            {
                bool takeControlSuccess = await TakeControlViewModel.TryTakeControlAsync();

                if (takeControlSuccess == false)
                {
                    return false;
                }
            }

            // An active slow drive is stopped through CheckStopDriveSlowAsync, which also resets
            // the simulation; its writes are not checked for errors, so this branch always reports
            // success.
            if (_physicalDeviceViewModel.RenlanixDeviceInfoService.IsSlowDriveCommandSupported
                && (IsDrivingCloseSlow == true || IsDrivingOpenSlow == true))
            {
                await CheckStopDriveSlowAsync();
            }
            else
            {
                // Used for normal-speed motion and whenever no slow flag is set.
                var result = await RenlanixService.WriteMoveStopAsync();

                if (result.Error)
                {
                    MessageBoxEx.ShowError(SoftwareTexts.T_RemoteControl_DriveCommandError);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Normal-speed open, the mirror of DriveCloseAsync with the open rule: blocked while
        /// closing unless the behaviour is DirectOpenClose.
        /// </summary>
        private async Task DriveOpenAsync()
        {
            // First, we need to take the control of the field device if it not already controlled
            if (TakeControlViewModel.IsControlled != true)
            {
                bool takeControlSuccess = await TakeControlViewModel.TryTakeControlAsync();

                if (takeControlSuccess == false)
                {
                    return;
                }
            }

            if (_physicalDeviceViewModel.IsConnected)
            {
                if (TakeControlViewModel.IsControlled == true)
                {
                    bool driveCommandSelfHoldingSupportedOrManualPulseActive = !_physicalDeviceViewModel.RenlanixDeviceInfoService.IsDriveCommandSelfHoldingSupported
                                                                               || _physicalDeviceViewModel.RenlanixDeviceInfoService.IsManualPulseDriveModeSupported
                                                                               || (_physicalDeviceViewModel.RenlanixDeviceInfoService.IsDriveCommandSelfHoldingSupported
                                                                                   && SelfHoldingBehavior.HasValue
                                                                                   && (IsDrivingClose != true || SelfHoldingBehavior == RemoteControl.DriveCommand.SelfHoldingBehavior.DirectOpenClose));

                    if (driveCommandSelfHoldingSupportedOrManualPulseActive)
                    {
                        await CheckStopDriveSlowAsync(); // handle doubtful situations where CS2 is connected

                        // A running open continues without a stop; from standstill or from
                        // closing, a stop is written first, and a failed stop aborts before the
                        // move.
                        if (IsDrivingOpen != true)
                        {
                            // self holding is active from one operation to the other, need to stop in between
                            bool stopCommandSuccess = await StopAsync();

                            if (stopCommandSuccess == false)
                            {
                                MessageBoxEx.ShowError(View, SoftwareTexts.T_RemoteControl_ErrorOnStopCommand);
                                return;
                            }
                        }

                        AppResponseMoveCommand moveResult = await RenlanixService.WriteMoveOpenAsync();

                        if (moveResult.Error)
                        {
                            MessageBoxEx.ShowError(SoftwareTexts.T_RemoteControl_DriveCommandError);
                        }
                    }
                }
            }
        }

        public ReactiveCommand<RxVoid, RxVoid> DriveOpenCommand { get; }

        public ReactiveCommand<RxVoid, RxVoid> DriveOpenSlowCommand { get; }

        public ReactiveCommand<RxVoid, RxVoid> DriveCloseCommand { get; }

        public ReactiveCommand<RxVoid, RxVoid> DriveCloseSlowCommand { get; }

        public ReactiveCommand<RxVoid, bool> StopCommand { get; }

        /// <summary>
        /// Own dataObject necessary because its state is needed in xaml UI, but the other dataObject triggers update on each RemotecontrolViewModel instance update
        /// </summary>
        public Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix<Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueEnum> SelfHoldingBehaviorDataObject { get; }
        private readonly DataObjectRenlanix<Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled> _speedSpecificationEndPositionDataobject;

        /// <summary>
        /// When true on a device with manual pulse mode, a release of any drive button stops the
        /// device regardless of the self-holding behaviour.
        /// </summary>
        private bool _tipOperation;
        public bool TipOperation
        {
            get => _tipOperation;

            set
            {
                // Repeated assignments of the same value raise no PropertyChanged.
                if (value == _tipOperation)
                {
                    return;
                }

                _tipOperation = value;
                this.RaisePropertyChanged();
            }
        }
    }
}
