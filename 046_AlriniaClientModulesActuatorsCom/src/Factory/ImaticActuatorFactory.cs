/*
 * Builds a ready ImaticActuator from the actuator info and an open device connection. CreateAsync
 * checks the device ident type and loads the data definition for the reported version. It then
 * builds a communication manager that matches the protocol version and hands it to the actuator
 * and its authorization, together with a user info manager that the data definition also uses. The
 * data definition's repository is then bound to read/write and monitoring services over that
 * actuator. Production values are read and the faceplate is initialised only for devices with
 * firmware.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Services;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using ActuatorInfoService = Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Factory
{
    public static class ImaticActuatorFactory
    {
        public static async Task<ImaticActuator> CreateAsync(ActuatorInfoService.ActuatorInfo info, IDeviceConnection connection, string dataDefinitionPath = null)
        {
            // Unknown is what the Imatic initializer reports for the device it found (see ImaticActuatorsFactory.IsSupported).
            if (info.DeviceIdentType.MapToProductType() != Utils.Common.Logic.Actuator.ProductType.iMatic && info.DeviceIdentType != DeviceIdentType.Unknown)
            {
                throw new ArgumentException("Imatic factory supports only Imatic device ident types and DeviceIdentType.Unknown!");
            }

            var userInfoManager = new UserInfoManager();
            var dataDefinition = new ImaticDataDefinitionService(userInfoManager, info.ProtocolVersion == ActuatorInfoService.ProtocolVersion.Legacy);

            // Keeps at most the first 10 characters of the data definition version. A 14-character
            // version is cut to its first 10 characters, a shorter one passes unchanged, and null
            // stays null because a null length compared with 10 is false.
            var end = info.DataDefinitionVersion?.Length > 10 ? info.DataDefinitionVersion.Substring(0, 10) : info.DataDefinitionVersion;

            var dataDefinitionStreamProvider = new DataDefinitionStreamProviderImatic();
            await dataDefinition.LoadAsync(dataDefinitionStreamProvider, end, cachePath: dataDefinitionPath);

            var cm = CreateCommunicationManager(info, connection);
            // The same communication manager serves the authorization and the actuator, so both
            // work over one input and output stream pair.
            var actuator = new ImaticActuator(info, new ImaticActuatorAuthorization(userInfoManager, cm), cm, dataDefinition, connection);

            // These services take the finished actuator, so they can only be set after it is
            // built, and they are set before the production reads below run.
            dataDefinition.DataObjectRepository.SetReadWriteService(new DataObjectReadWriteServiceImatic(actuator));
            dataDefinition.DataObjectRepository.SetMonitoringService(new DataObjectMonitoringServiceImatic(actuator));

            // Without firmware, the actuator is returned without any reads and without faceplate
            // initialisation.
            if (info.HasFirmware)
            {
                // Check production information
                await actuator.DataDefinitionFacade.ActuatorSerialNumber.ReadValueAsync();
                await actuator.DataDefinitionFacade.CommissionNumber.ReadValueAsync();
                await actuator.DataDefinitionFacade.TagKKS.ReadValueAsync();
                await actuator.DataDefinitionFacade.FeatureFilter.ReadValueAsync();

                if (actuator.Faceplate != null)
                {
                    // The cast throws InvalidCastException if the faceplate is not an
                    // ImaticFaceplate.
                    await ((ImaticFaceplate)actuator.Faceplate).Init();
                }
            }

            return actuator;
        }

        private static IImaticCommunicationManager CreateCommunicationManager(ActuatorInfoService.ActuatorInfo info, IDeviceConnection connection)
        {
            // Legacy selects the legacy manager and Default the protobuf one, both over the
            // connection's input and output streams; any other protocol version throws.
            switch (info.ProtocolVersion)
            {
                case ActuatorInfoService.ProtocolVersion.Legacy:
                    return ImaticLegacyCommunicationManager.Create(connection.InputStream, connection.OutputStream, true, true, "LCM");

                case ActuatorInfoService.ProtocolVersion.Default:
                    return new ImaticProtobufCommunicationManager(connection.InputStream, connection.OutputStream, true, true, "PcM");

                default:
                    throw new ArgumentOutOfRangeException();
            }

        }
    }
}
