using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.DataObjects;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P56;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using JetBrains.Annotations;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix
{
    /// <summary>
    /// Represents an actuator of type P.56 and provides access to its functionality.
    /// </summary>
    public class P56Actuator : P56ActuatorBase
    {
        /// <summary>
        /// Kept as the concrete P56 facade so Init can reach the memory-card data object without
        /// casting the base facade.
        /// </summary>
        private readonly DataDefinitionFacadeP56 _facade;

        /// <summary>
        /// Initializes a new instance of the <see cref="P56Actuator"/> class.
        /// </summary>
        /// <param name="deviceService">A service for communicating with the actuator device.</param>
        /// <param name="dataDefinitionService">A service for accessing data definitions for the data objects of this actuator.</param>
        /// <param name="deviceStatusService">A service for monitoring the state of the actuator.</param>
        /// <param name="simulationService">The simulation service.</param>
        /// <param name="connection">The connection of the actuator.</param>
        /// <param name="info">Information about the actuator.</param>
        /// <param name="facade">Provides direct access to the available data objects.</param>
        /// <param name="authorization">Used for user authorization</param>
        /// <param name="features">The specific features of this actuator.</param>
        /// <exception cref="ArgumentNullException"><paramref name="dataDefinitionService"/> is <see langword="null"/>.</exception>
        public P56Actuator(
            RenlanixCommunicationManager deviceService,
            DataDefinitionServiceRenlanix dataDefinitionService,
            IDeviceStatusService deviceStatusService,
            DataObjectSimulationServiceRenlanix simulationService,
            IDeviceConnection connection,
            ActuatorInfo info,
            DataDefinitionFacadeP56 facade,
            [NotNull] RenlanixActuatorAuthorizationP56 authorization,
            ActuatorFeaturesP56 features)
            : base(
                deviceService,
                dataDefinitionService,
                deviceStatusService,
                simulationService,
                connection,
                info,
                facade,
                authorization,
                features,
                ProductType.AC2)
        {
            // Stored before the faceplate is built; Init relies on this field being non-null.
            _facade = facade;

            // Faceplate.
            this.Faceplate = new P56Faceplate(
                dataDefinitionService,
                deviceService,
                (DataDefinitionFacadeP56)this.DataDefinitionFacade,
                features);
        }

        /// <inheritdoc cref="AlriniaActuatorBase.Init"/>
        /// <exception cref="CommunicationException">A communication error occurred.</exception>
        /// <exception cref="ApplicationException">The actuator returned an error.</exception>
        public override async Task Init()
        {
            // Base initialisation runs first so the connection and data objects are ready before
            // memory-card monitoring starts.
            await base.Init();

            // Firmware without a memory-card data object leaves this null; monitoring is then
            // skipped rather than failing Init.
            if (_facade.SdCardAvailablePzd != null)
            {
                // Monitoring is tied to this actuator; an exception here propagates out of Init
                // after base initialisation has already completed.
                await _facade.SdCardAvailablePzd.StartMonitoringAsync(this);
            }
        }
    }
}
