/*
 * Maps each connection type to one connection agent, answers whether a type is supported, routes
 * connect requests to the matching agent and disposes every agent together.
 */
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Connector
{
  public class ConnectionAgentContainer : IDisposable
  {
    private readonly Dictionary<ConnectionType, IConnectionAgent> _agents = new Dictionary<ConnectionType, IConnectionAgent>();
    public void AddAgent(ConnectionType type, IConnectionAgent agent)
    {
      // Dictionary.Add throws on a type that is already registered, so each type has at most one
      // agent.
      this._agents.Add(type, agent);
    }

    public bool IsSupported(ConnectionType type)
    {
      return this._agents.ContainsKey(type);
    }

    public Task<IDeviceConnection> ConnectAsync(DeviceConnectionInfo deviceConnectionInfo, CancellationToken ct)
    {
      // Throws KeyNotFoundException for an unregistered type, which is why ActuatorConnector
      // checks IsSupported first.
      return this._agents[deviceConnectionInfo.ConnectionType].ConnectAsync(deviceConnectionInfo, ct);
    }

    public List<ConnectionType> GetConnectionTypes()
    {
      // Returns a new list, so changing it does not affect the registered agents.
      return this._agents.Keys.ToList();
    }

    public void Dispose()
    {
      foreach (var value in this._agents.Values)
      {
        value.Dispose();
      }

    }
  }
}
