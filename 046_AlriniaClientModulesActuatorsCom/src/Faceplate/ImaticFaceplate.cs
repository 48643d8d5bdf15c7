/*
 * Drives an actuator faceplate over two wire protocols. An abstract base builds the LED, position,
 * torque and operation-mode sub-objects from the data-definition facade and holds the open, close
 * and stop logic; each subclass only supplies how one remote-control command is sent and judged.
 * An open or close starts a shared loop that resends the command every 250 ms and publishes each
 * answer. The loop's subscription and a running-flag reset share one composite disposable, so
 * stopping, starting a drive, a refused first answer or Dispose ends the loop and clears the flag
 * together. A factory picks the subclass from the protocol version.
 */
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Torque;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Faceplate.Led;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Faceplate.OperationMode;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Faceplate.Position;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Faceplate.Torque;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Protocol.Models;
using Alrinia.Client.Modules.Communication.Imatic.Protocol;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;
using Response = Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses.Response;
using Request = Alrinia.Client.Modules.Communication.Imatic.Protocol.Request;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Faceplate
{
    public abstract class ImaticFaceplate : IActuatorFaceplate
    {
        public ImaticFaceplate(ImaticDataDefinitionFacade facade)
        {
            DataDefinitionFacade = facade;
            // Operation mode 1 is the only value that enables operating; any other value yields
            // false.
            CanOperate = facade.OperationMode.Value.WhenAnyValue(x => x.Value).Select(x => x == 1);
            ActuatorLEDs = new ImaticLeds(facade);
            Position = new ImaticActuatorPosition(facade);
            Torque = new ImaticTorque(facade);
            OperationMode = new ActuatorOperationMode(facade);

            // Uses the same mode test as CanOperate, read from the value's subject: mode 1 gives
            // Yes, and any other mode leaves the answer to integrated remote control.
            CanGetRemoteControl =
                facade.OperationMode.Value.ValueObs.GetSubject().Select(x => x == 1
                    ? Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.CanGetRemoteControl.Yes
                    : Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.CanGetRemoteControl.DependsOnIntegratedRemoteControl);
        }

        public int RequiredUserLevel { get; } = 2;
        public int SetEndPositionsRequiredUserLevel { get; } = 2;

        /// <summary>
        /// Sub-objects are initialised one after another, each awaited before the next starts; a
        /// failure leaves the remaining ones uninitialised.
        /// </summary>
        public async Task Init()
        {
            await ActuatorLEDs.Init();
            await Position.Init();
            await Torque.Init();
            await OperationMode.Init();
        }

        public async Task Uninit()
        {
            await ActuatorLEDs.Uninit();
            await Position.Uninit();
            await Torque.Uninit();
            await OperationMode.Uninit();
        }

        public Task<bool> StopAsync()
        {
            // Clear disposes the loop subscription and the flag reset held in the composite, so
            // resending stops and the running flag drops to false before the stop command goes
            // out. Both calls are skipped before the first drive.
            _currentDriveCommandObservable?.Clear();
            _currentDriveCommandObservable?.Dispose();

            // The stop command is sent once, not repeated; the task carries the device's answer.
            return SendRemoteControlCommand(RemoteControlCommand.Stop)
                .ToTask();
        }

        /// <summary>
        /// Starts driving open: the open command is repeated until StopAsync (or another drive
        /// command) ends it; the running state is cleared then. Returns the device's first answer;
        /// a refused first command stops the repetition at once.
        /// </summary>
        public Task<bool> OpenAsync()
        {
            return DriveAsync(RemoteControlCommand.Open, _isRunningOpenController, "OpenAsync", ResetOpenRunning);
        }

        /// <summary>
        /// Works like OpenAsync for the close direction, using the close flag.
        /// </summary>
        public Task<bool> CloseAsync()
        {
            return DriveAsync(RemoteControlCommand.Close, _isRunningCloseController, "CloseAsync", ResetCloseRunning);
        }

        /// <summary>
        /// Acknowledges the device's faults by writing the fault acknowledge object.
        /// </summary>
        public async Task<bool> ResetAsync()
        {
            // The value is set first and only then written; the returned bool is the write result.
            DataDefinitionFacade.FaultAcknowledge.ValueAbstract.SetValueBase("1", OriginOfValue.FromMultipleObjectsValue);
            return await DataDefinitionFacade.FaultAcknowledge.WriteValueAsync();
        }

        /// <summary>
        /// caller is only passed through to GetSubject, and resetRunning must be the reset that
        /// matches runningController.
        /// </summary>
        private async Task<bool> DriveAsync(RemoteControlCommand command, BehaviorSubjectEx<bool?> runningController, string caller, Action resetRunning)
        {
            // Both flags drop to false first, so starting one direction while the other runs
            // switches direction rather than leaving both flags set.
            ResetOpenRunning();
            ResetCloseRunning();

            // Ends any previous drive loop and starts the new one.
            var observable = CreateRemoteControlObservableAndSubscribe(command);
            runningController.GetSubject(caller).OnNext(true);
            // Ties the flag to the loop's lifetime: whatever disposes or clears the composite
            // (StopAsync, the next drive, a refused answer, Dispose) also sets this flag back to
            // false.
            _currentDriveCommandObservable.Add(System.Reactive.Disposables.Disposable.Create(resetRunning));

            // This second subscription shares the running loop through Publish and RefCount and
            // takes only its first answer; if the loop completes before any answer,
            // FirstOrDefaultAsync gives false.
            var accepted = await observable.FirstOrDefaultAsync();
            if (!accepted)
            {
                // Disposing the composite drops the keep-alive subscription, which cancels the
                // loop, and runs resetRunning. Only the first answer is checked here; later false
                // answers leave the loop running.
                _currentDriveCommandObservable?.Dispose();
            }

            return accepted;
        }

        private void ResetCloseRunning()
        {
            _isRunningCloseController.GetSubject("CloseAsync").OnNext(false);
        }

        private void ResetOpenRunning()
        {
            _isRunningOpenController.GetSubject("OpenAsync").OnNext(false);
        }

        /// <summary>
        /// The flags start false. A null value counts as not running for the stop stream, and it
        /// also disables the matching open or close command.
        /// </summary>
        private readonly BehaviorSubjectEx<bool?> _isRunningOpenController =
            new BehaviorSubjectEx<bool?>(false);

        private readonly BehaviorSubjectEx<bool?> _isRunningCloseController =
            new BehaviorSubjectEx<bool?>(false);

        public IObservable<bool?> IsRunningCloseStream =>
            _isRunningCloseController.GetSubject().AsObservable().DistinctUntilChanged();

        public IObservable<bool?> IsRunningOpenStream =>
            _isRunningOpenController.GetSubject().AsObservable().DistinctUntilChanged();

        /// <summary>
        /// Stop is enabled while either direction's flag is true.
        /// </summary>
        public IObservable<bool> CanExecuteStopCommand => 
            IsRunningOpenStream.CombineLatest(IsRunningCloseStream, (open, close) => 
                (open.HasValue && open.Value) || (close.HasValue && close.Value)
            );

        public IObservable<bool> CanOperate { get; }

        /// <summary>
        /// Open stays enabled while closing, because DriveAsync clears the close flag when opening
        /// starts; it is disabled only while the open flag is true or null.
        /// </summary>
        public IObservable<bool> CanExecuteOpenCommand =>
            IsRunningOpenStream.Select(x => x.HasValue && x.Value == false);

        public IObservable<bool> CanExecuteCloseCommand =>
            IsRunningCloseStream.Select(x => x.HasValue && x.Value == false);

        /// <summary>
        /// Holds the current drive's keep-alive subscription and flag reset. It is null until the
        /// first drive and stays disposed after a stop or refusal until the next drive replaces it.
        /// </summary>
        private CompositeDisposable _currentDriveCommandObservable;

        public ImaticDataDefinitionFacade DataDefinitionFacade { get; }

        /// <summary>
        /// Ending the drive first runs its flag reset while the subjects are still usable; only
        /// then are the subjects and sub-objects disposed.
        /// </summary>
        public void Dispose()
        {
            _currentDriveCommandObservable?.Dispose();
            _isRunningOpenController.GetSubject(nameof(Dispose))?.Dispose();
            _isRunningCloseController.GetSubject(nameof(Dispose))?.Dispose();
            ActuatorLEDs.Dispose();
            Position.Dispose();
            Torque.Dispose();
            OperationMode.Dispose();
        }

        public IActuatorLeds ActuatorLEDs { get; }

        public IObservable<CanGetRemoteControl> CanGetRemoteControl { get; }

        public IActuatorPosition Position { get; }

        public IActuatorTorque Torque { get; }

        public IActuatorOperationMode OperationMode { get; }

        /// <summary>
        /// Sends one command and yields whether the device accepted it; subclasses supply the
        /// transport.
        /// </summary>
        protected abstract IObservable<bool> SendRemoteControlCommand(RemoteControlCommand command);

        private IObservable<bool> CreateRemoteControlObservableAndSubscribe(RemoteControlCommand command)
        {
            // The token is cancelled when the last subscriber leaves. Each answer is pushed on,
            // then 250 ms pass before resending, so the command repeats at most four times a
            // second, slower by the send's own time.
            IObservable<bool> observable = Observable.Create<bool>(async (observer, cancellationToken) =>
                {
                    try
                    {
                        while (!cancellationToken.IsCancellationRequested)
                        {
                            var result = await SendRemoteControlCommand(command)
                                .ToTask(cancellationToken);
                            observer.OnNext(result);
                            await Task.Delay(250, cancellationToken);
                        }
                    }
                    catch (OperationCanceledException)
                    {
                    }

                    // Cancellation from the send or the delay is swallowed, so the sequence ends
                    // by completing rather than with an error.
                    observer.OnCompleted();
                })
                .Publish()
                .RefCount();

            _currentDriveCommandObservable?.Clear();
            _currentDriveCommandObservable?.Dispose();
            // The empty Subscribe keeps the shared loop alive apart from the caller's await and
            // starts it here. Clearing the previous composite first ends the previous loop and
            // runs its flag reset.
            _currentDriveCommandObservable = new CompositeDisposable { observable.Subscribe() };

            return observable;
        }
    }

    /// <summary>
    /// The manager is cast to the type that matches the version, so a mismatched manager throws
    /// InvalidCastException, and any other version throws ArgumentOutOfRangeException.
    /// </summary>
    static class ImaticFaceplateFactory
    {
        internal static ImaticFaceplate Create(ActuatorInfo info, ImaticDataDefinitionFacade facade, IImaticCommunicationManager communicationManager)
        {
            switch (info.ProtocolVersion)
            {
                case ProtocolVersion.Legacy:
                    return new ImaticFaceplateLegacy(facade,
                        (ImaticLegacyCommunicationManager) communicationManager);
                case ProtocolVersion.Protobuf:
                    return new ImaticFaceplateV2(facade,
                        (ImaticProtobufCommunicationManager) communicationManager);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }

    public class ImaticFaceplateLegacy : ImaticFaceplate
    {
        private readonly ImaticLegacyCommunicationManager _communicationManager;

        public ImaticFaceplateLegacy(
            ImaticDataDefinitionFacade facade,
            ImaticLegacyCommunicationManager communicationManager) : base(facade)
        {
            // A null manager is rejected at construction rather than on the first command.
            _communicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));
        }

        protected override IObservable<bool> SendRemoteControlCommand(RemoteControlCommand command)
        {
            // The response is cast to ResponseDriveCommand; a null response counts as refused.
            return _communicationManager.CreateObservable(new RequestDriveCommand(command))
                .Select(x => ((ResponseDriveCommand)x)?.Success ?? false);
        }
        
    }

    public class ImaticFaceplateV2 : ImaticFaceplate
    {
        private readonly ImaticProtobufCommunicationManager _communicationManager;

        public ImaticFaceplateV2(
            ImaticDataDefinitionFacade facade,
            ImaticProtobufCommunicationManager communicationManager) : base(facade)
        {
            _communicationManager = communicationManager;
        }

        protected override IObservable<bool> SendRemoteControlCommand(RemoteControlCommand command)
        {
            // Wraps the command in the remote-control part of a protocol request. Only a Success
            // code counts as accepted; a null response or a missing remote-control part gives
            // false.
            return _communicationManager.SendObservable(new ImaticRequest(new Request()
                {
                    RemoteControl = new RemoteControlRequest()
                    {
                        Command = command
                    }
                }))
                .Select(x => x?.RemoteControl?.Code == RemoteControlResponseCode.Success);
        }
    }
}
