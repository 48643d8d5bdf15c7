/*
 * Wraps the static Renlanix factory behind IActuatorFactory. A caller can first ask IsSupported
 * and then call CreateAsync, which forwards the device info, connection and sinks together with
 * the cache path fixed at construction.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Factory
{
    /// <summary>
    /// Adapter that exposes the Renlanix factory through IActuatorFactory with a fixed cache path.
    /// </summary>
    public class RenlanixActuatorsFactory : IActuatorFactory
    {
        /// <summary>
        /// Passed unchanged to every CreateAsync call. A null or empty value, or one naming a
        /// missing directory, turns off the data definition cache.
        /// </summary>
        private readonly string _cachePath;

        public RenlanixActuatorsFactory(string cachePath)
        {
            _cachePath = cachePath;
        }

        /// <summary>
        /// Must cover the same product types as the switch in RenlanixActuatorFactory. Any other
        /// type makes CreateAsync throw.
        /// </summary>
        public bool IsSupported(ActuatorInfo info)
        {
            var productType = info.DeviceIdentType.MapToProductType();
            switch (productType)
            {
                case ProductType.AC2:
                case ProductType.PROFOX:
                case ProductType.TIGRON:
                    return true;
            }

            return false;
        }

        public async Task<Actuator> CreateAsync(ActuatorInfo info,
            IDeviceConnection connection,
            IConnectionEventSink connectionEventSink = null,
            IDownloadEventSink downloadEventSink = null)
        {
            // The actuator is returned typed as Actuator, and the static factory has already
            // awaited its Init.
            var actuator = await RenlanixActuatorFactory.CreateAsync(info, connection, cachePath: _cachePath,
                connectionEventSink: connectionEventSink, downloadEventSink: downloadEventSink);

            return actuator;
        }
    }
}
