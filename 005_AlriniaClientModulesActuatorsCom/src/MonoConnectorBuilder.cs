/*
 * Collects support for each actuator family in an actuator factory builder and an info service
 * builder, and holds an agent container, then assembles them into one ActuatorConnector. Each Add
 * method registers its family in both the factory and the info service, so info the service reads
 * can pass the factory's IsSupported check. Each Add returns the builder for chaining.
 */
using System;
using Alrinia.Client.Modules.Actuators.Common.Logic.Factory;
using Alrinia.Client.Modules.Communication.Common.Logic.ActuatorInfoService;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Connector
{
  public class MonoConnectorBuilder
  {
    private readonly ConnectionAgentContainer _agentContainer = new ConnectionAgentContainer();
    private readonly ActuatorFactoryBuilder _actuatorFactoryBuilder = new ActuatorFactoryBuilder();
    private readonly ActuatorInfoServiceBuilder _infoServiceBuilder = new ActuatorInfoServiceBuilder();

    public MonoConnectorBuilder AddImaticSupport(Func<Task<string>> pinCallback)
    {
      this._actuatorFactoryBuilder.AddImatic();
      this._infoServiceBuilder.AddImatic(pinCallback, false, true);
      return this;
    }

    public MonoConnectorBuilder AddRenlanixSupport(string cachePath = null)
    {
      this._actuatorFactoryBuilder.AddRenlanix(cachePath);
      this._infoServiceBuilder.AddRenlanix();
      return this;
    }

    public MonoConnectorBuilder AddSevenSupport(Func<string, Task<bool?>> confirmPinCallback)
    {
      this._actuatorFactoryBuilder.AddSeven();
      this._infoServiceBuilder.AddSeven(confirmPinCallback);
      return this;
    }

    public ActuatorConnector Build()
    {
      // The same container instance goes to every connector built here, so disposing one connector
      // disposes the agents of any other.
      return new ActuatorConnector(this._agentContainer, this._actuatorFactoryBuilder.Build(), this._infoServiceBuilder.Build());
    }
  }
}
