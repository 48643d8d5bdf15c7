/*
 * Declares the connect-by-info contract that ActuatorConnector implements; unlike the class, it
 * gives the two event sinks no defaults, so callers going through it must pass all four arguments.
 */
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Device = Alrinia.Client.Modules.Actuators.Common.Logic.Base.Actuator;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Connector
{
  public interface IActuatorConnector
  {
    Task<Device> ConnectAsync(DeviceConnectionInfo deviceConnectionInfo, CancellationToken ct, IConnectionEventSink connectionEventSink, IDownloadEventSink downloadEventSink);
  }
}
