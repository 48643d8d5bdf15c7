/*
 * Exposes the Seven actuator factory through the IActuatorFactory interface. IsSupported decides
 * from the product type mapped from the device identity, and CreateAsync hands off to
 * SevenActuatorFactory, passing only the info and connection.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Factory
{
    public class SevenActuatorsFactory : IActuatorFactory
    {
        public bool IsSupported(ActuatorInfo info)
        {
            ProductType productType = info.DeviceIdentType.MapToProductType();

            // Enum arithmetic on the underlying value accepts SEVEN and the three values that
            // follow it; for example SEVEN + 2 passes and SEVEN + 4 fails. ACTUATOR_SSA is also
            // accepted.
            if ((productType >= ProductType.SEVEN && productType <= ProductType.SEVEN + 3) ||
                productType == ProductType.ACTUATOR_SSA)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The connection and download event sinks are accepted for the interface but not passed
        /// on.
        /// </summary>
        public async Task<Base.Actuator> CreateAsync(ActuatorInfo info, IDeviceConnection connection, IConnectionEventSink connectionEventSink = null, IDownloadEventSink downloadEventSink = null)
        {
            return await SevenActuatorFactory.CreateAsync(info, connection);
        }
    }
}
