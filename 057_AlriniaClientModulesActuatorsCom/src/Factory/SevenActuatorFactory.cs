/*
 * Builds a ready-to-use Seven actuator from its connection info and an open device connection. It
 * creates the protocol communication manager and loads the data definition for the mapped product
 * type from a resource stream provider. It then wraps that definition in a facade for
 * authorization, constructs the actuator and attaches Seven read/write and monitoring services to
 * the data object repository. Only after that wiring does it run the awaited steps in order:
 * authorization, the faceplate operation mode, the identity reads and the actuator's own Init. Any
 * exception from these steps propagates, and no actuator is returned.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Seven;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Authorization;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Resources;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Services;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Services.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Factory
{
    public static class SevenActuatorFactory
    {
        public static async Task<Base.Actuator> CreateAsync(ActuatorInfo info, IDeviceConnection connection)
        {
            var communicationManager = SevenCommunicationFactory.Create(info, connection);

            // The same user info manager instance goes to both the data definition service and the
            // authorization object, so they share user state.
            var userInfoManager = new UserInfoManager();

            var dataDefinitionService =
                new DataDefinitionServiceRenlanix(info.DeviceIdentType.MapToProductType(), userInfoManager);

            var streamsProvider = new ResourceStreamProviderDataDefinition(dataDefinitionService.ProductType);

            try
            {
                // A load failure is printed to the console and rethrown, so the caller still sees
                // the original exception.
                await dataDefinitionService.LoadFromStreamProviderAsync(
                    streamsProvider, info.DataDefinitionVersion);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }

            var dataDefinitionServiceFacade = new SevenDataDefinitionFacade(dataDefinitionService);

            var authorizationDataDefinitionType =
                new SevenActuatorAuthorization(userInfoManager, dataDefinitionServiceFacade, communicationManager);

            var actuator = new SevenActuator(info, authorizationDataDefinitionType, communicationManager,
                dataDefinitionService, connection);


            // Both services are built from the actuator's own communication manager and data
            // definition service, so data object reads and writes go over this connection's
            // protocol.
            dataDefinitionService.DataObjectRepository.SetReadWriteService(
                new DataObjectReadWriteServiceSeven(actuator.CommunicationManager, actuator.DataDefinitionServiceRenlanix));

            dataDefinitionService.DataObjectRepository.SetMonitoringService(
                new DataObjectMonitoringServiceSeven(actuator.DataDefinitionServiceRenlanix));

            await authorizationDataDefinitionType.InitializeAsync();

            // The cast requires the actuator's faceplate to be a SevenFaceplate; any other type
            // throws InvalidCastException.
            await ((SevenFaceplate)actuator.Faceplate).OperationMode.Init();

            await InitActuatorProperties(dataDefinitionServiceFacade);

            await actuator.Init();

            return actuator;
        }

        /// <summary>
        /// Each read is awaited before the next starts, so the first failure skips the remaining
        /// reads and aborts CreateAsync.
        /// </summary>
        private static async Task InitActuatorProperties(SevenDataDefinitionFacade dataDefinitionFacade)
        {
            await dataDefinitionFacade.SerialNumber.ReadValueAsync();
            await dataDefinitionFacade.OrderNumber.ReadValueAsync();
            await dataDefinitionFacade.AnlagenKennZeichen.ReadValueAsync();
        }
    }
}
