/*
 * Implements the actuator faceplate for this device family by combining facade data objects with
 * remote-control commands sent through the communication manager. The constructor builds the
 * position, torque, operation-mode and LED parts, and all of them share one facade. Init and
 * Uninit forward to those parts in the order LEDs, position, torque, operation mode, awaiting each
 * step before the next. Running state is fixed at false, so command availability depends only on
 * the end-position streams.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Torque;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Faceplate {
  public class SevenFaceplate : MonitoringBase, IActuatorFaceplate {
    private readonly SevenProtoCommunicationManager _communicationManager;
    protected SevenDataDefinitionFacade SevenDataDefinitionFacade { get; }

    public IObservable<bool?> IsRunningCloseStream { get; } = Observable.Return<bool?>(false);

    public IObservable<bool?> IsRunningOpenStream { get; } = Observable.Return<bool?>(false);

    public IObservable<bool?> IsEndPositionOpenReachedStream {
      get {
        // The property name is passed to GetSubject as a tag, and each read of this property calls
        // GetSubject again.
        return SevenDataDefinitionFacade.EndPositionOpenReached.Value.ValueObs
          .GetSubject(nameof(IsEndPositionOpenReachedStream));
      }
    }

    public IObservable<bool?> IsEndPositionCloseReachedStream {
      get {
        return SevenDataDefinitionFacade.EndPositionCloseReached.Value.ValueObs
          .GetSubject(nameof(IsEndPositionCloseReachedStream));
      }
    }

    public IObservable<bool> CanExecuteOpenCommand {
      get {
        // Emits only after both inputs have emitted. The result is true when the actuator is not
        // running and the end position is known and not reached, so a null end position blocks the
        // command. Example: running false and reached false give true, while reached null gives
        // false. A new combined stream is built on each read.
        return Observable.CombineLatest(IsRunningOpenStream, IsEndPositionOpenReachedStream,
          (runningOpen, endPositionOpenReached) =>
            runningOpen.HasValue && !runningOpen.Value && endPositionOpenReached.HasValue && !endPositionOpenReached.Value);
      }
    }

    public IObservable<bool> CanExecuteCloseCommand {
      get {
        return Observable.CombineLatest(IsRunningCloseStream, IsEndPositionCloseReachedStream,
          (runningClose, endPositionCloseReached) =>
            runningClose.HasValue && !runningClose.Value && endPositionCloseReached.HasValue && !endPositionCloseReached.Value);
      }
    }

    public IObservable<bool> CanExecuteStopCommand { get; } = Observable.Return(true);

    public SevenFaceplate(SevenDataDefinitionFacade facade, SevenProtoCommunicationManager communicationManager) {
      SevenDataDefinitionFacade = facade;
      _communicationManager = communicationManager;

      CanOperate = Observable.Return(true);
      RequiredUserLevel = 2;
      // Assigned before Position is constructed two lines below, which receives this level; moving
      // it after that line would pass 0.
      SetEndPositionsRequiredUserLevel = 3;
      CanGetRemoteControl = Observable.Return(Base.Faceplate.CanGetRemoteControl.RemoteModeLostDueToActuatorLocalMode);
      Position = new ActuatorPosition(facade, communicationManager, SetEndPositionsRequiredUserLevel);
      Torque = new SevenTorque(facade);
      OperationMode = new OperationMode(facade);
      ActuatorLEDs = new SevenLeds(facade);
    }

    public IObservable<bool> CanOperate { get; }

    public int RequiredUserLevel { get; }

    public int SetEndPositionsRequiredUserLevel { get; }

    public IActuatorLeds ActuatorLEDs { get; }

    public IObservable<CanGetRemoteControl> CanGetRemoteControl { get; }

    public IActuatorPosition Position { get; }

    public IActuatorTorque Torque { get; }

    public IActuatorOperationMode OperationMode { get; }

    public async Task<bool> OpenAsync() {
      // Returns true only when the device answers Ok; any other response code gives false, with no
      // retry.
      var state = await _communicationManager.SendRemoteControlCommand(RemoteControlCommand.Open);
      return state == RemoteControlResponseCode.Ok;
    }

    public async Task<bool> CloseAsync() {
      var state = await _communicationManager.SendRemoteControlCommand(RemoteControlCommand.Close);
      return state == RemoteControlResponseCode.Ok;
    }

    public async Task<bool> StopAsync() {
      var state = await _communicationManager.SendRemoteControlCommand(RemoteControlCommand.Stop);
      return state == RemoteControlResponseCode.Ok;
    }

    public Task<bool> ResetAsync() {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Parts start monitoring one after another; an exception from one prevents the later parts
    /// from starting.
    /// </summary>
    public override async Task Init() {
      await ActuatorLEDs.Init();
      await Position.Init();
      await Torque.Init();
      await OperationMode.Init();
    }

    public override async Task Uninit() {
      await ActuatorLEDs.Uninit();
      await Position.Uninit();
      await Torque.Uninit();
      await OperationMode.Uninit();
    }

    /// <summary>
    /// Forwards disposal to each of the four parts constructed above.
    /// </summary>
    public void Dispose() {
      ActuatorLEDs.Dispose();
      Position.Dispose();
      Torque.Dispose();
      OperationMode.Dispose();
    }
  }
}
