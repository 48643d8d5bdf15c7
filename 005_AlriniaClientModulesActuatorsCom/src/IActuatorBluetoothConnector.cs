/*
 * Declares a parameterless asynchronous connect that yields the actuator Device alias, so an
 * implementation must supply everything needed itself.
 */
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Device = Alrinia.Client.Modules.Actuators.Common.Logic.Base.Actuator;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Connector
{
  public interface IActuatorBluetoothConnector
  {
    Task<Device> ConnectAsync();
  }
}
