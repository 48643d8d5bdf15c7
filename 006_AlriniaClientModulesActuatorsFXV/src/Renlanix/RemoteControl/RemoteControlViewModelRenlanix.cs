/*
 * Lets a user take and release remote control of an actuator and then open, close or stop it, with
 * each action enabled only under live conditions. Every enabling stream uses Switch to follow
 * whichever actuator the subject currently holds, combines connection state, a faceplate condition
 * and a user level above 1, and delivers results on the main-thread scheduler. Taking control runs
 * by itself whenever its condition turns true, unless a successful release has set a flag that
 * only a successful take clears. The release condition also drives IsControlled, and the torque
 * and intermediate-position child view models are built from the same actuator subject.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows.Media;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Common.Enums;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Renlanix.RemoteControl.IntermediatePositions;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Renlanix.RemoteControl.Torque;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Renlanix.RemoteControl
{
    /// <summary>
    /// Dialog view model for an Renlanix actuator. It takes and releases remote control and opens,
    /// closes or stops the valve. Each command resolves to false when the faceplate is unavailable.
    /// </summary>
    public class RemoteControlViewModelRenlanix : RemoteControlViewModelBase
    {
        #region Fields

        /// <summary>
        /// Backs IsControlled, so it holds whatever the release condition last produced rather than
        /// the outcome of the take or release commands.
        /// </summary>
        private readonly ObservableAsPropertyHelper<bool> _isControlled;
        private readonly ObservableAsPropertyHelper<DriveDirection> _lastDriveDirection;
        /// <summary>
        /// True after a successful release and false after a successful take, and false from
        /// construction. While it is true, the automatic take in the can-execute pipeline is
        /// skipped, so a deliberate release is not undone when the conditions flip back to true.
        /// </summary>
        private bool _remoteControlReleased;

        #endregion Fields



        #region Constructors

        /// <summary>
        /// The subject supplies the current actuator, which every command reads at execution time;
        /// geometries are passed to the base unchanged.
        /// </summary>
        public RemoteControlViewModelRenlanix(BehaviorSubjectEx<IActuator> actuatorObs, List<Geometry> geometries) :
            base(actuatorObs, geometries)
        {
            // Can-execute example: connected true, CanGetRemoteControl.Yes and level 2 give true.
            // Level 1, a disconnect, or any other CanGetRemoteControl value give false.
            TakeRemoteControlCommand = ReactiveCommand.CreateFromTask(async () =>
            {
                // If the current actuator is not a AlriniaActuatorBase, the command completes with
                // false instead of throwing.
                var res = await ((actuatorObs.GetSubject().Value as AlriniaActuatorBase)?.Faceplate.GetRemoteControlAsync() ?? Task.FromResult(false));
                // A false result leaves the flag untouched, so a failed take after a release keeps
                // automatic taking suppressed.
                if (res) _remoteControlReleased = false;
                return res;
            }, Observable.Switch(actuatorObs.GetSubject()
                .Select(x => x.IsConnected))
                .CombineLatest(
                    Observable.Switch(actuatorObs.GetSubject().Select(x => x.Faceplate.CanGetRemoteControl)),
                    Observable.Switch(actuatorObs.GetSubject().Select(x => x.Authorization.CurrentUserLevelObs)),
                    (connected, canGetRemoteControl, authorization) => connected &&
                                                                       canGetRemoteControl ==
                                                                       CanGetRemoteControl.Yes && 
                                                                       authorization.Level > 1)
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .DistinctUntilChanged()
                .Do(canExecute =>
                {
                    // Whenever taking control becomes possible, the command runs itself once, so
                    // remote control is taken automatically without a click, unless the user has
                    // released it. DistinctUntilChanged
                    // above keeps a repeated true from triggering it again; only a change from
                    // false back to true does.
                    if (canExecute && !_remoteControlReleased) TakeRemoteControlCommand.Execute().Subscribe(_ => { }, _ => { });
                }));

            // A null service-interface state counts the same as false. For example, connected with
            // level 3 but a null state still yields false.
            var canExecuteRelease = Observable.Switch(actuatorObs.GetSubject()
                .Select(x => x.IsConnected))
                .CombineLatest(
                    Observable.Switch(actuatorObs.GetSubject().Select(x => (x as AlriniaActuatorBase)?.Faceplate.IsServiceInterfaceActiveStream)),
                    Observable.Switch(actuatorObs.GetSubject().Select(x => x.Authorization.CurrentUserLevelObs)),
                    (connected, isServiceInterfaceActive, currentUserLevel) =>
                    {
                        if (connected && isServiceInterfaceActive.HasValue && isServiceInterfaceActive.Value &&
                            currentUserLevel.Level > 1)
                        {
                            return true;
                        }

                        return false;
                    })
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler);

            // Unlike taking control, releasing never runs automatically; it runs only when
            // invoked.
            ReleaseRemoteControlCommand = ReactiveCommand.CreateFromTask(async () =>
            {
                var res = await ((actuatorObs.GetSubject().Value as AlriniaActuatorBase)?.Faceplate.ReleaseRemoteControlAsync() ?? Task.FromResult(false));
                // Setting the flag here is what stops the take pipeline from reclaiming control on
                // its next true edge.
                if (res) _remoteControlReleased = true;
                return res;
            }, canExecuteRelease);

            // Because this reuses the release condition, IsControlled is true exactly when release
            // is enabled, and it changes only when the connection, service-interface or user-level
            // streams change.
            _isControlled = canExecuteRelease
                .ToProperty(this, x => x.IsControlled)
                .DisposeWith(CompositeDisposable);

            // Taken once from the actuator current at construction, so a later actuator switch is
            // not followed. If that actuator is not a AlriniaActuatorBase, the helper is null and
            // reading LastDriveDirection throws.
            _lastDriveDirection = (actuatorObs.GetSubject().Value as AlriniaActuatorBase)?.Faceplate.LastDriveDirection
                .ToProperty(this, x => x.LastDriveDirection)
                .DisposeWith(CompositeDisposable);

            // Open, close and stop share this one condition, so all three enable and disable
            // together. The single & evaluates both operands, but the result equals a
            // short-circuit and.
            var canExecuteOperate = Observable.Switch(actuatorObs.GetSubject()
                .Select(x => x.IsConnected))
                .CombineLatest(
                    Observable.Switch(actuatorObs.GetSubject().Select(x => x.Faceplate.CanOperate)),
                    Observable.Switch(actuatorObs.GetSubject().Select(x => x.Authorization.CurrentUserLevelObs)),
                    (connected, canOperate, authorization) => connected & canOperate && authorization.Level > 1)
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler);

            // Each drive command passes the faceplate's result through, and resolves to false when
            // the current actuator is not an AlriniaActuatorBase.
            OpenCommand = ReactiveCommand.CreateFromTask(async () =>
            {
                return await ((actuatorObs.GetSubject().Value as AlriniaActuatorBase)?.Faceplate.OpenAsync() ?? Task.FromResult(false));
            }, canExecuteOperate);

            CloseCommand = ReactiveCommand.CreateFromTask(async () =>
            {
                return await ((actuatorObs.GetSubject().Value as AlriniaActuatorBase)?.Faceplate.CloseAsync() ?? Task.FromResult(false));
            }, canExecuteOperate);

            StopCommand = ReactiveCommand.CreateFromTask(async () =>
            {
                return await ((actuatorObs.GetSubject().Value as AlriniaActuatorBase)?.Faceplate.StopAsync() ?? Task.FromResult(false));
            }, canExecuteOperate);

            // The torque child gets the same subject, so it reads the same current actuator as the
            // commands here.
            TorqueViewModel = new TorqueViewModelRenlanix(actuatorObs);

            IntermediatePositionsViewModel = new IntermediatePositionsViewModelRenlanix(actuatorObs);
        }

        #endregion Constructors

        /// <summary>
        /// Disposes the intermediate-positions child first, then runs the base cleanup.
        /// </summary>
        protected override void DisposeImpl()
        {
            IntermediatePositionsViewModel.Dispose();

            base.DisposeImpl();
        }

        #region Properties

        /// <summary>
        /// Executes once with no click whenever its can-execute turns true while no release is in
        /// effect, and it can also be invoked directly.
        /// </summary>
        public ReactiveCommand<RxVoid, bool> TakeRemoteControlCommand { get; }

        public ReactiveCommand<RxVoid, bool> ReleaseRemoteControlCommand { get; }

        public bool IsControlled => _isControlled.Value;

        public DriveDirection LastDriveDirection => _lastDriveDirection.Value;

        public IntermediatePositionsViewModelRenlanix IntermediatePositionsViewModel { get; }

        #endregion Properties
    }
}
