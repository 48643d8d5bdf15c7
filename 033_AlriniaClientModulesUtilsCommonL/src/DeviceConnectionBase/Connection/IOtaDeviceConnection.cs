using System.IO;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection
{
    /// <summary>
    /// A device connection that also offers the streams of the over-the-air firmware update service.
    /// </summary>
    public interface IOtaDeviceConnection : IDeviceConnection
    {
        Stream OtaControlStream { get; }

        Stream OtaDataStream { get; }
    }
}
