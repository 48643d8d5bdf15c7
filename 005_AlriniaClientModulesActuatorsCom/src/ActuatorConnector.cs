/*
 * Turns a connection description into an actuator object. The agent container opens the link, the
 * info service reads the actuator's description over the link's input and output streams, and the
 * factory builds the actuator from that description and the open connection. The second
 * ConnectAsync disposes the connection when the info lookup throws or returns null, when the
 * factory rejects the description, or when the factory returns no device. Disposing the connector
 * disposes the agent container.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Device = Alrinia.Client.Modules.Actuators.Common.Logic.Base.Actuator;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Connector
{
  public class ActuatorConnector : IActuatorConnector, IDisposable
  {
    private readonly ConnectionAgentContainer _connectionAgentsContainer;
    private readonly IActuatorFactory _actuatorFactory;
    private readonly IActuatorInfoService _infoService;

    public List<ConnectionType> ConnectionTypes { get; }

    public ActuatorConnector(ConnectionAgentContainer connectionAgentsContainer, IActuatorFactory actuatorFactory, IActuatorInfoService infoService)
    {
      this._connectionAgentsContainer = connectionAgentsContainer;
      this._actuatorFactory = actuatorFactory;
      this._infoService = infoService;
      // The list is a copy made at construction, so later changes inside the container are not
      // reflected here.
      this.ConnectionTypes = new List<ConnectionType>(connectionAgentsContainer.GetConnectionTypes());
    }

    public Task<IDeviceConnection> CreateDeviceConnectionAsync(DeviceConnectionInfo deviceConnectionInfo, CancellationToken ct)
    {
      // Unsupported connection types are rejected with an exception before any connect attempt is
      // made.
      if (!this._connectionAgentsContainer.IsSupported(deviceConnectionInfo.ConnectionType))
        throw new ArgumentException("ConnectionType");
      return this._connectionAgentsContainer.ConnectAsync(deviceConnectionInfo, ct);
    }

    public async Task<Device> ConnectAsync(DeviceConnectionInfo deviceConnectionInfo, CancellationToken ct, IConnectionEventSink connectionEventSink = null, IDownloadEventSink downloadEventSink = null)
    {
      IDeviceConnection conn = await this.CreateDeviceConnectionAsync(deviceConnectionInfo, ct);
      // A null connection from the container yields a null device rather than an exception. The
      // cancellation token reaches only the connect step and is not passed to the info lookup.
      return conn == null ? null : await this.ConnectAsync(conn, connectionEventSink, downloadEventSink);
    }

    public async Task<Device> ConnectAsync(IDeviceConnection connection, IConnectionEventSink connectionEventSink = null, IDownloadEventSink downloadEventSink = null)
    {
      ActuatorInfo actuatorInfo;
      // Both handlers log the error, close the connection and rethrow with the original stack
      // trace.
      try
      {
        actuatorInfo = await this._infoService.GetActuatorInfoAsync(connection.InputStream, connection.OutputStream);
      }
      catch (OperationCanceledException ex)
      {
        Log.Error(ex);
        connection.Dispose();
        throw;
      }
      catch (Exception ex)
      {
        Log.Error(ex);
        connection.Dispose();
        throw;
      }
      // A missing description returns null instead of throwing.
      if (actuatorInfo == null)
      {
        connection.Dispose();
        return null;
      }
      if (!this._actuatorFactory.IsSupported(actuatorInfo))
      {
        connection.Dispose();
        throw new NotSupportedException("not supported by actuator factory");
      }
      // On success the device receives the connection.
      Device device = await this._actuatorFactory.CreateAsync(actuatorInfo, connection, connectionEventSink, downloadEventSink);
      if (device == null)
        connection.Dispose();
      return device;
    }

    public void Dispose()
    {
      this._connectionAgentsContainer.Dispose();
    }
  }
}
