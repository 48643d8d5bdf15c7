/*
 * Combines several actuator-info services into one that tries each in turn on the same pair of
 * streams. The builder creates a single composite and registers Imatic, Renlanix or Seven services
 * in the order its Add methods are called, and that order is the probing order.
 * GetActuatorInfoAsync returns the first non-null result, pausing half a second after each
 * failure, or null if none answers. Build returns the same instance every time, so later Add calls
 * still change it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using System.IO;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.ActuatorInfoService;

namespace Alrinia.Client.Modules.Communication.Common.Logic.ActuatorInfoService
{
    public class ActuatorInfoService : IActuatorInfoService
    {
        private readonly List<IActuatorInfoService> _services = new List<IActuatorInfoService>();

        public void AddService(IActuatorInfoService service)
        {
            // Contains uses the service's Equals, which is reference equality unless the type
            // overrides it, so registering the same instance twice throws.
            if (_services.Contains(service))
            {
                throw new InvalidOperationException("already added!");
            }

            _services.Add(service);
        }

        public async Task<ActuatorInfo> GetActuatorInfoAsync(Stream inStream, Stream outStream)
        {
            foreach (var service in _services)
            {
                var actuatorInfo = await service.GetActuatorInfoAsync(inStream, outStream);

                if (actuatorInfo != null)
                {
                    return actuatorInfo;
                }
                else //failed, so connection might be occupied
                {
                    // The delay also runs after the last service fails, so three failing services
                    // make the call wait 1.5 seconds before returning null.
                    await Task.Delay(500);
                }
            }

            // Also reached at once when no service was added.
            return null;
        }
    }

    public class ActuatorInfoServiceBuilder
    {
        private readonly ActuatorInfoService _service;

        public ActuatorInfoServiceBuilder()
        {
            _service = new ActuatorInfoService();
        }

        /// <summary>
        /// Each call builds a new service and appends it after those already registered.
        /// </summary>
        public ActuatorInfoServiceBuilder AddImatic(Func<Task<string>> pinCallback, bool forceLegacyMode = false, bool fullyInitializeActuator = true)
        {
            _service.AddService(new ImaticActuatorInfoService(pinCallback, forceLegacyMode, fullyInitializeActuator));
            return this;
        }

        public ActuatorInfoServiceBuilder AddRenlanix()
        {
            _service.AddService(new RenlanixActuatorInfoService());
            return this;
        }

        public ActuatorInfoServiceBuilder AddSeven(Func<string, Task<bool?>> confirmPin)
        {
            _service.AddService(new SevenActuatorInfoService(confirmPin));
            return this;
        }

        public IActuatorInfoService Build()
        {
            return _service;
        }
    }
}
