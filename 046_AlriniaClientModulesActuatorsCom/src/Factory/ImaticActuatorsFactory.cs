using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using ActuatorInfoService = Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Factory
{
    /// <summary>
    /// Adapter that exposes ImaticActuatorFactory through IActuatorFactory, using a data definition
    /// path fixed at construction.
    /// </summary>
    public class ImaticActuatorsFactory : IActuatorFactory
    {
        private readonly string _dataDefinitionPath;

        public ImaticActuatorsFactory(string dataDefinitionPath)
        {
            _dataDefinitionPath = dataDefinitionPath;
        }

        public bool IsSupported(ActuatorInfoService.ActuatorInfo info)
        {
            // The Imatic initializer (002 ImaticActuatorInitializer) reports DeviceIdentType.Unknown for
            // every device it identifies (the Imatic protocol sends no Renlanix ident) and no other info
            // service reports Unknown, so Unknown stands for a device the Imatic initializer found.
            if (info.DeviceIdentType.MapToProductType() == Utils.Common.Logic.Actuator.ProductType.iMatic || info.DeviceIdentType == DeviceIdentType.Unknown)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The connection and download event sinks are accepted but not passed on to the Imatic
        /// factory.
        /// </summary>
        public async Task<Actuator> CreateAsync(ActuatorInfoService.ActuatorInfo info, IDeviceConnection connection, IConnectionEventSink connectionEventSink = null, IDownloadEventSink downloadEventSink = null)
        {
            //  Create actuator
            return await ImaticActuatorFactory.CreateAsync(info, connection, _dataDefinitionPath);
        }
    }
}
