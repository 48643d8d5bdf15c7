/*
 * Abstract faceplate base that turns the actuator's running, end-position and self-holding-mode
 * streams into open/close command availability and into stop signals for the drive. The
 * constructor creates the position and operation-mode objects, then builds a shared
 * self-holding-mode stream. It also builds two stop streams from that mode, the control state, the
 * drive-command flags and the local open/close button state. A stop stream calls StopAsync only
 * while something is subscribed to it. The SetXxxPressed/SetXxxReleased methods push button
 * changes into subjects that feed those streams.
 */
using System;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P56;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.OperationMode;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Position;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate
{
    public abstract class P56FaceplateBase : RenlanixFaceplate
    { 
        public FirmwareVersion MinRequiredVersion { get; protected set; }
        /// <summary>
        /// True only when running-open, end-position-open and the mode are all known, the drive is
        /// not running open and has not reached the open end. The mode must also be
        /// GoPositionAndHold, or running-close must be known and false. Example: NoSelfHolding
        /// while running close gives false. CombineLatest emits nothing until all four streams have
        /// produced a value.
        /// </summary>
        public override IObservable<bool> CanExecuteOpenCommand =>
            Observable.CombineLatest(IsRunningOpenStream, IsRunningCloseStream, IsEndPositionOpenReachedStream,
                SelfHoldingModeStream,
                (runningOpen, runningClose, endPositionOpenReached ,selfHoldingMode) =>
                    runningOpen.HasValue 
                    && !runningOpen.Value
                    && selfHoldingMode.HasValue
                    && endPositionOpenReached.HasValue
                    && !endPositionOpenReached.Value
                    && (selfHoldingMode.Value == Base.Faceplate.SelfHoldingMode.GoPositionAndHold || runningClose.HasValue && !runningClose.Value));

        /// <summary>
        /// Mirror of the open rule with open and close swapped: closing is blocked at the close end
        /// position or while running open, unless the mode is GoPositionAndHold.
        /// </summary>
        public override IObservable<bool> CanExecuteCloseCommand =>
            Observable.CombineLatest(IsRunningCloseStream, IsRunningOpenStream, IsEndPositionCloseReachedStream,
                SelfHoldingModeStream,
                (runningClose, runningOpen, endPositionCloseReached, selfHoldingMode) =>
                    runningClose.HasValue
                    && !runningClose.Value
                    && selfHoldingMode.HasValue
                    && endPositionCloseReached.HasValue
                    && !endPositionCloseReached.Value
                    && (selfHoldingMode.Value == Base.Faceplate.SelfHoldingMode.GoPositionAndHold || runningOpen.HasValue && !runningOpen.Value));

        /// <summary>
        /// Both normal operation and setting end positions need user level 4 in this faceplate.
        /// </summary>
        public override int RequiredUserLevel { get; } = 4;
        public override int SetEndPositionsRequiredUserLevel { get; } = 4;

        protected P56FaceplateBase(
            DataDefinitionServiceRenlanix dataDefinitionService,
            IRenlanixActuatorService deviceService,
            RenlanixDataDefinitionFacade facade,
            ActuatorFeaturesRenlanix features)
            : base(deviceService, facade, features)
        {
            Position = new ActuatorPositionP56Base(facade, deviceService, dataDefinitionService, features);
            OperationMode = new OperationModeP56(facade, features);

            // Replay(1).RefCount() shares one subscription to the parameter among all consumers
            // and gives late subscribers the latest mode. The nullable cast lets the stream match
            // the other nullable inputs.
            SelfHoldingModeStream = DataDefinitionFacade.SelfHoldingModePrm.Value.ValueObs.GetSubject(".ctor")
                .Select(x => (Logic.Base.Faceplate.SelfHoldingMode?) x).Replay(1).RefCount();

            // Stopping on release of the open button applies only when the faceplate is
            // controlled, a drive-open command was sent, and the mode is NoSelfHolding or Close.
            StopDrivingOpenStream = Observable.CombineLatest(IsControlledObs, DriveOpenCommandSentObs,
                    SelfHoldingModeStream, OpenPressedObs.Buffer(2, 1), (isControlled, driveCommandSent, selfHolding, openButtonHistory) =>
                    {
                        var returnValue =
                            isControlled
                            && driveCommandSent
                            && selfHolding.HasValue && (selfHolding.Value == Logic.Base.Faceplate.SelfHoldingMode.NoSelfHolding
                                                        || selfHolding.Value == Logic.Base.Faceplate.SelfHoldingMode.Close);

                        // Buffer(2, 1) yields overlapping pairs of the previous and current button
                        // value. So [true, false] marks a release: a press then release gives
                        // true, and StopAsync is called from the Do below.
                        return returnValue && openButtonHistory[0] && !openButtonHistory[1];
                    })
                .Do(async x => { if (x) await StopAsync(); });
            
            // Same release-to-stop logic for the close button, but it applies in NoSelfHolding or
            // SelfHoldingOpen mode.
            StopDrivingCloseStream = Observable.CombineLatest(IsControlledObs, DriveCloseCommandSentObs,
                    SelfHoldingModeStream, ClosePressedObs.Buffer(2, 1), (isControlled, driveCommandSent, selfHolding, closeButtonHistory) =>
                    {
                        var returnValue =
                            isControlled
                            && driveCommandSent
                            && selfHolding.HasValue && (selfHolding.Value == Logic.Base.Faceplate.SelfHoldingMode.NoSelfHolding
                                                        || selfHolding.Value == Logic.Base.Faceplate.SelfHoldingMode.SelfHoldingOpen);

                        return returnValue && closeButtonHistory[0] && !closeButtonHistory[1];
                    })
                .Do(async x => { if (x) await StopAsync(); });

            // Subscribing to this merged stream subscribes to both stop streams, so either button
            // release can trigger StopAsync.
            StopDrivingStream = Observable.Merge(StopDrivingCloseStream, StopDrivingOpenStream);
        }
        
        public override IActuatorPosition Position { get; }
        public override IActuatorOperationMode OperationMode { get; }

        public IObservable<Logic.Base.Faceplate.SelfHoldingMode?> SelfHoldingModeStream { get; }

        public IObservable<bool> StopDrivingStream { get; }
        public IObservable<bool> StopDrivingOpenStream { get; }
        public IObservable<bool> StopDrivingCloseStream { get; }

        /// <summary>
        /// Button state starts as not pressed; each subject holds the current value and feeds the
        /// Obs properties used by the stop streams.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _openPressedSubject = new BehaviorSubjectEx<bool>(false);
        private readonly BehaviorSubjectEx<bool> _closePressedSubject = new BehaviorSubjectEx<bool>(false);
        
        /// <summary>
        /// Callers report button edges through these methods; the private setters push the value
        /// into the subject so the stop streams observe it.
        /// </summary>
        public void SetOpenPressed() { OpenPressed = true; }
        public void SetClosePressed() { ClosePressed = true; }
        public void SetOpenReleased() { OpenPressed = false; }
        public void SetCloseReleased() { ClosePressed = false; }

        public bool OpenPressed
        {
            get { return _openPressedSubject.GetSubject(nameof(OpenPressed)).Value; }
            private set { _openPressedSubject.GetSubject(nameof(OpenPressed)).OnNext(value); }
        }
        
        public IObservable<bool> OpenPressedObs => _openPressedSubject.GetSubject(nameof(OpenPressedObs));

        public bool ClosePressed
        {
            get { return _closePressedSubject.GetSubject(nameof(ClosePressed)).Value; }
            private set { _closePressedSubject.GetSubject(nameof(ClosePressed)).OnNext(value); }
        }
        
        public IObservable<bool> ClosePressedObs => _closePressedSubject.GetSubject(nameof(ClosePressedObs));
    }
}
