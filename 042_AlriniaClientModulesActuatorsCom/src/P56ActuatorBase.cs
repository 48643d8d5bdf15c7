using System;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.DataObjects;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using JetBrains.Annotations;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix
{
    /// <summary>
    /// Base class for all actuators of type P173, P56, ...
    /// </summary>
    public abstract class P56ActuatorBase : AlriniaActuatorBase
    {
        /// <inheritdoc cref="ActuatorBase.Faceplate"/>
        public new P56FaceplateBase Faceplate
        {
            // Valid only because every derived constructor assigns a P56FaceplateBase subclass;
            // assigning any other faceplate type makes this getter throw.
            get => (P56FaceplateBase)base.Faceplate;
            // Protected so each concrete model can install its own faceplate after this base
            // constructor has run.
            protected set => base.Faceplate = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="P56ActuatorBase"/> class.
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
        /// <param name="actuatorType">The product type of the actuator.</param>
        /// <exception cref="ArgumentNullException"><paramref name="dataDefinitionService"/> is <see langword="null"/>.</exception>
        protected P56ActuatorBase(
            RenlanixCommunicationManager deviceService,
            DataDefinitionServiceRenlanix dataDefinitionService,
            IDeviceStatusService deviceStatusService,
            DataObjectSimulationServiceRenlanix simulationService,
            IDeviceConnection connection,
            ActuatorInfo info,
            RenlanixDataDefinitionFacade facade,
            IActuatorAuthorization authorization,
            ActuatorFeaturesRenlanix features,
            ProductType actuatorType)
            : base(
                actuatorType,
                deviceService,
                dataDefinitionService,
                deviceStatusService,
                simulationService,
                connection,
                info,
                facade,
                authorization,
                features)
        {
            // Configuration folders.
            this.ConfigurationFolders = new MenuItemFolder[]
            {
                this.DataDefinitionFacade.ConfigurationFolder,
                facade.SettingsFolder,
            };
        }
    }
}
