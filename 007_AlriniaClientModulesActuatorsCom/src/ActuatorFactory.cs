/*
 * Chooses and asynchronously builds an actuator for an already open device connection by mapping
 * the info's identification type to a product type and handing both to the matching family
 * factory; product types without a case are rejected.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Factory;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Factory;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Factory
{
    public static class ActuatorFactory
    {
        public static async Task<Actuator> CreateAsync(ActuatorInfo info, Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection.DeviceConnection connection)
        {
            var deviceType = info.DeviceIdentType.MapToProductType();

            switch (deviceType)
            {
                case ProductType.AC2:
                case ProductType.PROFOX:
                case ProductType.TIGRON:
                    // The Renlanix board types (those RenlanixActuatorFactory builds) share the
                    // Renlanix family; the trailing arguments are passed as null here.
                    return await RenlanixActuatorFactory.CreateAsync(info, connection, null, null, null);

                // iMatic devices go to the iMatic factory, with its one extra argument passed as
                // null.
                case ProductType.iMatic:
                    return await ImaticActuatorFactory.CreateAsync(info, connection, null);
                
                default:
                    // Any other product type the mapping yields ends creation with
                    // ArgumentOutOfRangeException rather than a null actuator.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
