/*
 * Pairs an input and an output status interface, both created in the constructor from the same
 * dependencies, and presents them as one service. Readiness is reported as true only when both
 * sides are ready, both as a value and through a cached observable. Initialisation and
 * un-initialisation run on the input side first, then on the output side.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.StatusInterface
{
    public class RenlanixStatusInterfaceService : IStatusInterfaceService
    {
        #region Private fields

        private IObservable<bool> _initializedChanged;

        #endregion // Private Fields


        #region Properties
        
        public IStatusInterface Input { get; }

        public IStatusInterface Output { get; }

        #endregion // Properties
        
        
        #region Implementation of IStatusInterfaceService

        /// <summary>
        /// Emits only after both sides have emitted once, then the AND of their latest values, e.g.
        /// input true and output false gives false; cached on first access.
        /// </summary>
        public IObservable<bool> InitializedChanged => _initializedChanged ?? (_initializedChanged = Input.InitializedChanged.CombineLatest(Output.InitializedChanged, (a, b) => a & b).DistinctUntilChanged());

        public bool Initialized => Input.Initialized && Output.Initialized;

        public bool Initializing { get; private set; }

        /// <summary>
        /// Guards against overlapping initialisation. The flag is reset even if an init throws, so
        /// later calls can try again.
        /// </summary>
        public async Task InitAsync()
        {
            // A call made while another is running returns at once without waiting, so its
            // completion does not mean initialisation has finished.
            if (Initializing)
            {
                return;
            }

            Initializing = true;
            try
            {
                await Input.InitAsync();
                // Runs only if the input side completed; an exception from Input leaves Output
                // uninitialised.
                await Output.InitAsync();
            }
            finally
            {
                Initializing = false;
            }
        }


        public ProductType ProductType { get; }

        #endregion Implementation of IStatusInterfaceService



        #region Constructor

        public RenlanixStatusInterfaceService(RenlanixDataDefinitionFacade facade, DataDefinitionServiceRenlanix dataDefinitionService, IActuatorAuthorization authorization,
                                             ActuatorFeaturesRenlanix features)
        {
            Input = new RenlanixStatusInterfaceInputs(facade, dataDefinitionService, authorization, features);
            Output = new RenlanixStatusInterfaceOutputs(facade, dataDefinitionService, authorization, features);
            
            // Read once here, so later changes on the data definition service are not reflected.
            ProductType = dataDefinitionService.ProductType;
        }
        
        #endregion Constructor

        
	    #region Implementation of IStatusInterfaceService

        
        /// <summary>
        /// Not guarded by Initializing, so it can overlap a running InitAsync.
        /// </summary>
        public async Task UnInitAsync()
        {
            await Input.UnInitAsync();
            await Output.UnInitAsync();
        }


        #endregion Implementation of IStatusInterfaceService


        #region Implementation of IDisposable

        public void Dispose()
        {
            // Disposes both sides, input first.
            Input?.Dispose();
            Output?.Dispose();
        }
        
        #endregion Implementation of IDisposable
    }
}
