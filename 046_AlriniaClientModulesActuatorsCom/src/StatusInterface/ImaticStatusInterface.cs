/*
 * Exposes an Imatic actuator's status interface as one service split into an input half and an
 * output half. ITFIN and ITFOUT are both polled at the default actuator interval. ITFIN octet
 * values become ProcessDataITFIN records, and the feature-filter value becomes a
 * simulation-available flag; both streams are shared by the two halves. InitAsync reads the
 * feature filter, initializes Input and then Output, and only then starts ITFIN monitoring, which
 * UnInitAsync stops.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.StatusInterface
{
    public class ImaticStatusInterface:IStatusInterfaceService
    {
        public ImaticStatusInterface(ImaticDataDefinitionFacade facade,IActuatorAuthorization authorization, ProductType actuatorType)
        {
            _dataObjectITFIN = facade.ITFIN;
            _facadeFeatureFilter = facade.FeatureFilter;

            _dataObjectITFIN.PollingInterval = ImaticActuator.DefaultPollingInterval;
            facade.ITFOUT.PollingInterval = ImaticActuator.DefaultPollingInterval;

            // RefCount lets Input and Output share one upstream subscription, so each ITFIN update
            // is mapped into a ProcessDataITFIN once rather than once per subscriber.
            var itfInObs = (_dataObjectITFIN.Value).ValueObs.GetSubject()
                .Select(x => new ProcessDataITFIN(x))
                .ReusableReplay(1).RefCount();


            var filterSimulationAvailableObs = (_facadeFeatureFilter.Value).ValueObs.GetSubject()
                .Select(x => x.HasValue && ((uint)x.Value & 512u) != 0).ReusableReplay(1).RefCount();
                Input = new StatusInterfaceInputs(facade,  itfInObs, filterSimulationAvailableObs);
                Output = new StatusInterfaceOutputs(facade,  itfInObs, filterSimulationAvailableObs, authorization);

            ProductType = actuatorType;
        }

        private IObservable<bool>? _initialized;
        private DataObjectImatic<DataObjectValueDecimal> _facadeFeatureFilter;
        private DataObjectImatic<DataObjectValueOctet> _dataObjectITFIN;

        public IStatusInterface Input { get; }
        public IStatusInterface Output { get; }

        /// <summary>
        /// Built once and cached. CombineLatest emits nothing until both halves have reported at
        /// least once, and after that it emits true only while both are true.
        /// </summary>
        public IObservable<bool> InitializedChanged => _initialized ?? (_initialized = Input.InitializedChanged.CombineLatest(Output.InitializedChanged,((b, b1) => b && b1)));
        
        public bool Initialized => Input.Initialized && Output.Initialized;

        public ProductType ProductType { get; }

        public async Task InitAsync()
        {
            // Background polling is paused while the initial reads run and resumed afterwards,
            // also when an await throws.
            DataObjectImatic.InterruptPolling = true;
            try
            {
                // The feature filter is read first so the simulation-available stream handed to
                // both halves has a value by the time they initialize.
                await _facadeFeatureFilter.ReadValueAsync();

                await Input.InitAsync();
                await Output.InitAsync();

                // Monitoring is registered with this instance as owner, and UnInitAsync passes the
                // same owner to stop it.
                await _dataObjectITFIN.StartMonitoringAsync(this);
            }
            finally
            {
                DataObjectImatic.InterruptPolling = false;
            }
        }

        public void Dispose()
        {
        }

        public async Task UnInitAsync()
        {
            await _dataObjectITFIN.StopMonitoringAsync(this);
        }
    }
}
