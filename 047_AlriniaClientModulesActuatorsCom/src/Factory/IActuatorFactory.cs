using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory
{
    /// <summary>
    /// Creates the actuator of one family over an open connection. Callers check IsSupported
    /// first; the event sinks may be null.
    /// </summary>
    public interface IActuatorFactory
    {
        bool IsSupported(ActuatorInfo info);

        Task<Actuator> CreateAsync(ActuatorInfo info, IDeviceConnection connection, IConnectionEventSink connectionEventSink = null, IDownloadEventSink downloadEventSink = null);
    }
}
