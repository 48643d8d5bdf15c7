/*
 * Remote control view model for Imatic actuators. Open, Close and Stop pass through to the current
 * actuator's faceplate and are enabled only while the actuator is connected, its faceplate allows
 * operation and the current user level is above 1. While the view is loaded, the faceplate's
 * polled data points use the fast polling interval, and disposal sets them back to the default.
 * Each command and lifecycle method reads the actuator from the shared subject when it runs, so it
 * acts on whichever actuator is current at that moment.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Windows.Media;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Faceplate;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.RemoteControl.Torque;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.RemoteControl
{
  public class RemoteControlViewModelImatic : RemoteControlViewModelBase
  {
    private readonly BehaviorSubjectEx<IActuator> _actuatorObs;

    public RemoteControlViewModelImatic(BehaviorSubjectEx<IActuator> actuatorObs, List<Geometry> geometries) : base(actuatorObs, geometries)
    {
      _actuatorObs = actuatorObs;
      // Switch moves the subscription to the new actuator's observables whenever the subject
      // changes actuator. CombineLatest emits only after all three sources have produced a value,
      // so the commands stay disabled until then. For example, connected with operation allowed
      // but user level 1 gives false. Results are delivered on the main thread scheduler because
      // they drive command enablement.
      var canManuallyOperateObs = Observable.Switch(actuatorObs.GetSubject(
        ".ctor")
        .Select(x => x.IsConnected))
        .CombineLatest(
          Observable.Switch(actuatorObs.GetSubject(
            ".ctor")
            .Select(x => x.Faceplate.CanOperate)),
          Observable.Switch(actuatorObs.GetSubject(
            ".ctor")
            .Select(x => x.Authorization.CurrentUserLevelObs)),
          (connected, canOperate, authorization) => connected && canOperate && authorization.Level > 1)
        .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler);

      OpenCommand = ReactiveCommand
        .CreateFromTask(() => actuatorObs.GetSubject(".ctor").Value.Faceplate.OpenAsync(),
          canManuallyOperateObs);


      CloseCommand = ReactiveCommand
        .CreateFromTask(() => actuatorObs.GetSubject(".ctor").Value.Faceplate.CloseAsync(),
          canManuallyOperateObs);

      StopCommand = ReactiveCommand
        .CreateFromTask(() => actuatorObs.GetSubject(".ctor").Value.Faceplate.StopAsync(),
          canManuallyOperateObs);

      TorqueViewModel = new TorqueViewModelImatic(actuatorObs);
    }

    protected override void OnLoaded()
    {
      base.OnLoaded();
      // Only Imatic faceplates expose these data points, so other faceplates keep their polling
      // unchanged.
      if (_actuatorObs.GetSubject(nameof(OnLoaded)).Value.Faceplate is not ImaticFaceplate imaticFaceplate)
      {
        return;
      }

      imaticFaceplate.DataDefinitionFacade.ActualValueArray.PollingInterval =
        ImaticActuator.FastPollingInterval;
      imaticFaceplate.DataDefinitionFacade.OperationMode.PollingInterval =
        ImaticActuator.FastPollingInterval;
      imaticFaceplate.DataDefinitionFacade.ActualPosition.PollingInterval =
        ImaticActuator.FastPollingInterval;
      // ITFIN may be absent, so it is adjusted only when it is present.
      if (imaticFaceplate.DataDefinitionFacade.ITFIN != null)
      {
        imaticFaceplate.DataDefinitionFacade.ITFIN.PollingInterval =
          ImaticActuator.FastPollingInterval;
      }
    }

    protected override void DisposeImpl()
    {
      // Reverts the polling set in OnLoaded before base disposal runs. If the actuator changed
      // after loading, the one reset here is the current actuator, not the one that was sped up.
      if (_actuatorObs.GetSubject(nameof(DisposeImpl)).Value.Faceplate is ImaticFaceplate imaticFaceplate)
      {
        imaticFaceplate.DataDefinitionFacade.ActualValueArray.PollingInterval =
          ImaticActuator.DefaultPollingInterval;
        imaticFaceplate.DataDefinitionFacade.OperationMode.PollingInterval =
          ImaticActuator.DefaultPollingInterval;
        imaticFaceplate.DataDefinitionFacade.ActualPosition.PollingInterval =
          ImaticActuator.DefaultPollingInterval;
        if (imaticFaceplate.DataDefinitionFacade.ITFIN != null)
        {
          imaticFaceplate.DataDefinitionFacade.ITFIN.PollingInterval =
            ImaticActuator.DefaultPollingInterval;
        }
      }

      base.DisposeImpl();
    }
  }
}
