using System;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.DataObjects;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P178;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using JetBrains.Annotations;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix
{
    /// <summary>
    /// Represents an actuator of type P.178 and provides access to its functionality.
    /// </summary>
    public class P178Actuator : AlriniaActuatorBase
    {
        /// <inheritdoc cref="ActuatorBase.Faceplate"/>
        public new P178Faceplate Faceplate
        {
            // The cast holds because the constructor only ever stores a P178Faceplate; reading
            // this before the constructor body sets it gives null rather than an invalid cast.
            get => (P178Faceplate)base.Faceplate;
            // The setter is private, so the faceplate is fixed once construction ends and
            // subclasses cannot swap it.
            private set => base.Faceplate = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="P178Actuator"/> class.
        /// </summary>
        /// <param name="deviceService">A service for communicating with the actuator device.</param>
        /// <param name="dataDefinitionService">A service for accessing data definitions for the data objects of this actuator.</param>
        /// <param name="deviceStatusService">A service for monitoring the state of the actuator.</param>
        /// <param name="simulationService">The simulation service.</param>
        /// <param name="connection">The connection of the actuator.</param>
        /// <param name="info">Information about the actuator.</param>
        /// <param name="facade">Provides direct access to the available data objects.</param>
        /// <param name="actuatorAuthorization">Used for user authorization</param>
        /// <param name="features">The specific features of this actuator.</param>
        /// <exception cref="ArgumentNullException"><paramref name="dataDefinitionService"/> is <see langword="null"/>.</exception>
        public P178Actuator(
            RenlanixCommunicationManager deviceService,
            DataDefinitionServiceRenlanix dataDefinitionService,
            IDeviceStatusService deviceStatusService,
            DataObjectSimulationServiceRenlanix simulationService,
            IDeviceConnection connection,
            ActuatorInfo info,
            DataDefinitionFacadeP178 facade,
            [NotNull] RenlanixActuatorAuthorizationP178 actuatorAuthorization,
            ActuatorFeaturesP178 features)
            : base(
                ProductType.PROFOX,
                deviceService,
                dataDefinitionService,
                deviceStatusService,
                simulationService,
                connection,
                info,
                facade,
                actuatorAuthorization,
                features)
        {
            // Faceplate.
            this.Faceplate = new P178Faceplate(
                this.CommunicationManager,
                (DataDefinitionFacadeP178)this.DataDefinitionFacade,
                dataDefinitionService,
                features);
        }
    }
}
