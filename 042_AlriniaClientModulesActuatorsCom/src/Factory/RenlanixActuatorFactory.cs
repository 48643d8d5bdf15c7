/*
 * Creates a ready-to-use actuator for a Renlanix device from its identity info and open
 * connection. It loads data definitions first, from a cached protobuf zip when the protocol and
 * cache directory allow it, and from built-in resource streams otherwise or on any failure. It
 * then picks a product-specific actuator, feature set, facade and authorization based on the
 * product type. All of these share one communication manager, data definition service and user
 * info manager. Finally it attaches the read/write, simulation and monitoring services to the data
 * object repository and awaits the actuator's initialization before returning it.
 */
using System.Reactive.Disposables.Fluent;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.DataObjects;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.UserManagement;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P173;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P178;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P56;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using System;
using System.IO;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Factory
{
    public static class RenlanixActuatorFactory
    {
        public static async Task<AlriniaActuatorBase> CreateAsync(ActuatorInfo info,
            IDeviceConnection connection,
            string cachePath = null,
            IConnectionEventSink connectionEventSink = null,
            IDownloadEventSink downloadEventSink = null)
        {
            var communicationManager = RenlanixCommunicationFactory.Create(info, connection);
            // One instance is passed to both the data definition service and the authorization
            // object created below, so both see the same user state.
            var userInfoManager = new UserInfoManager(1);
            var dataDefinitionService = new DataDefinitionServiceRenlanix(info.DeviceIdentType.MapToProductType(), userInfoManager);

            var hasCachePathValue = !string.IsNullOrEmpty(cachePath);
            // Directory.Exists returns false for a null or empty path, so a missing cachePath also
            // sends creation down the resource-stream branch.
            var isDirectoryExists = Directory.Exists(cachePath);

            var firmwareVersion = new FirmwareVersion(info.FirmwareVersion);
            var productType = dataDefinitionService.ProductType;
            // The fallback provider is built before branching because both the cached path and the
            // non-cached path may need it.
            var streamProvider = new ResourceStreamProviderDataDefinition(productType, firmwareVersion.Variant, info.DeviceIdentType.GetGeneration());

            // The cache is used only when all three checks hold. For example, ProtocolVersionId
            // 204, or 205 with a non-existent directory, skips straight to the built-in resources.
            if (info.ProtocolVersionId >= 205
                && hasCachePathValue
                && isDirectoryExists)
            {
                var cacheManager = new DataDefinitionCacheManager(communicationManager, cachePath);
                // Disposing this composite at the end of the block ends both subscriptions, so the
                // sinks get no download reports after loading finishes.
                using (var disposable = new CompositeDisposable())
                {
                    try
                    {
                        // Only transitions to true are forwarded, so the sink hears
                        // DownloadingFiles when a download starts and nothing when it ends.
                        cacheManager.IsFileDownloadInProgress
                            .Where(x => x)
                            .Subscribe(_ => connectionEventSink?.ReportState(ConnectionStateEvent.DownloadingFiles))
                            .DisposeWith(disposable);

                        cacheManager.DownloadFileProgress
                            .Subscribe(x => downloadEventSink?.ReportProgress(x))
                            .DisposeWith(disposable);

                        // Any exception from fetching the cached file path is caught by the outer
                        // handler, which falls back to the resource streams.
                        var cachedFilePath = await cacheManager.GetCachedDataDefinitionFilePathAsync();

                        // This state is reported only once a cached file path is in hand. If the
                        // path lookup throws, the outer fallback loads without reporting
                        // LoadingInformation.
                        connectionEventSink?.ReportState(ConnectionStateEvent.LoadingInformation);
                        try
                        {
                            await dataDefinitionService.LoadFromProtobufZipFile(cachedFilePath);
                        }
                        catch (Exception)
                        {
                            // A cached file that fails to load is removed from disk before falling
                            // back to the resource streams.
                            if (File.Exists(cachedFilePath))
                            {
                                File.Delete(cachedFilePath);
                            }

                            await dataDefinitionService.LoadFromStreamProviderAsync(streamProvider, info.DataDefinitionVersion);
                        }
                    }
                    catch (Exception)
                    {
                        await dataDefinitionService.LoadFromStreamProviderAsync(streamProvider, info.DataDefinitionVersion);
                    }
                }
            }
            else
            {
                connectionEventSink?.ReportState(ConnectionStateEvent.LoadingInformation);

                await dataDefinitionService.LoadFromStreamProviderAsync(streamProvider, info.DataDefinitionVersion);
            }

            var deviceStatusService = new RenlanixDeviceStatusService(communicationManager, dataDefinitionService);
            var simulationService = new DataObjectSimulationServiceRenlanix(communicationManager);

            AlriniaActuatorBase actuator;
            // The product type is mapped again from DeviceIdentType, so it matches what the data
            // definition service was created with. An unmapped type throws only after the data
            // definitions have already been loaded.
            switch (info.DeviceIdentType.MapToProductType())
            {
                case ProductType.AC2:
                    var actuatorFeatures = new ActuatorFeaturesP56(info);
                    var dataDefinitionFacade = new DataDefinitionFacadeP56(dataDefinitionService);
                    var authorization = new RenlanixActuatorAuthorizationP56(communicationManager, userInfoManager,
                        dataDefinitionFacade, actuatorFeatures);
                    actuator = new P56Actuator(communicationManager, dataDefinitionService, deviceStatusService,
                        simulationService, connection, info, dataDefinitionFacade, authorization, actuatorFeatures);
                    break;
                case ProductType.PROFOX:
                    var actuatorFeaturesP178 = new ActuatorFeaturesP178(info);
                    var dataDefinitionFacadeP178 = new DataDefinitionFacadeP178(dataDefinitionService);
                    var authorizationP178 = new RenlanixActuatorAuthorizationP178(communicationManager, userInfoManager,
                        dataDefinitionFacadeP178, actuatorFeaturesP178);
                    actuator = new P178Actuator(communicationManager, dataDefinitionService, deviceStatusService,
                        simulationService, connection, info, dataDefinitionFacadeP178, authorizationP178, actuatorFeaturesP178);
                    break;
                case ProductType.TIGRON:
                    // Both Safety identities get the S feature set. The cast gives the conditional
                    // expression a common base type.
                    var actuatorFeaturesP173 = info.DeviceIdentType == DeviceIdentType.TIGRON_Safety || info.DeviceIdentType == DeviceIdentType.TIGRON_Safety_AI
                        ? (ActuatorFeaturesP173Base)new ActuatorFeaturesP173S(info)
                        : new ActuatorFeaturesP173(info);
                    var dataDefinitionFacadeP173 = new DataDefinitionFacadeP173(dataDefinitionService);
                    var authorizationP173 = new RenlanixActuatorAuthorizationP56(communicationManager, userInfoManager,
                        dataDefinitionFacadeP173, actuatorFeaturesP173);
                    actuator = new P173Actuator(communicationManager, dataDefinitionService, deviceStatusService,
                        simulationService, connection, info, dataDefinitionFacadeP173, authorizationP173, actuatorFeaturesP173);

                    break;
                default:
                    // The exception carries no parameter name or message, so callers only see the
                    // exception type.
                    throw new ArgumentOutOfRangeException();
            }

            // Repository services are attached after the switch because they take the
            // communication manager exposed by the constructed actuator. The simulation service is
            // the same instance already given to the actuator.
            dataDefinitionService.DataObjectRepository.SetReadWriteService(
                new DataObjectReadWriteServiceRenlanix(actuator.CommunicationManager));
            dataDefinitionService.DataObjectRepository.SetSimulationService(simulationService);
            dataDefinitionService.DataObjectRepository.SetMonitoringService(
                new DataObjectMonitoringServiceRenlanix(actuator.CommunicationManager));

            // Initialization runs last, only after the repository has its read/write, simulation
            // and monitoring services set.
            await actuator.Init();

            return actuator;
        }
    }
}
