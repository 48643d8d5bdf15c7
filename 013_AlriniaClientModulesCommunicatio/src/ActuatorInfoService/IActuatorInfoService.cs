using System.IO;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService
{
    /// <summary>
    /// Probes a device over the given streams; null when the device is not of this service's kind.
    /// </summary>
    public interface IActuatorInfoService
    {
        Task<ActuatorInfo> GetActuatorInfoAsync(Stream inStream, Stream outStream);
    }
}
