using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base
{
    /// <summary>
    /// Service that sends commands to the actuator of an ActuatorViewModel; handed in through
    /// ActuatorViewModel.Init.
    /// </summary>
    public interface IActuatorCommandService
    {
        ReactiveCommand<RxVoid, RxVoid> StartRemoteControlCommand { get; }

        ReactiveCommand<RxVoid, RxVoid> StartParameterizationCommand { get; }

        ReactiveCommand<RxVoid, RxVoid> StartFirmwareUpdateCommand { get; }

        ReactiveCommand<RxVoid, RxVoid> StartVirtualOperationModeSwitchCommand { get; }

        ReactiveCommand<RxVoid, RxVoid> StartProcessDataCommand { get; }

        ReactiveCommand<RxVoid, RxVoid> StartStatusInterfaceCommand { get; }

        ReactiveCommand<RxVoid, RxVoid> StartMaintenanceEncoderCommand { get; }

        ReactiveCommand<RxVoid, RxVoid> StartEventViewCommand { get; }
    }
}
