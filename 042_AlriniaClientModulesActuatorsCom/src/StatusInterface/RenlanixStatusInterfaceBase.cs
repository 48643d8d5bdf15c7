/*
 * Holds the digital and analog device ports of one status interface and drives them together for
 * initialisation, simulation switching and readiness tracking. A subclass adds ports with
 * AddDigitalPort and AddAnalogPort, which fill two builders, then calls BuildDigitalPorts and
 * BuildAnalogPorts to freeze them into the lists that every other member reads. Those lists stay
 * null until the build calls run, so they must come first. Port operations walk the ports one at a
 * time, digital before analog, and the simulation and readiness observables are built on first
 * access and cached in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.StatusInterface
{
    public abstract class RenlanixStatusInterfaceBase : IStatusInterface
    {
		#region Private fields
		
        /// <summary>
        /// Collect ports until the matching Build method turns them into the read-only lists below.
        /// </summary>
        private readonly ReadOnlyCollectionBuilder<RenlanixDigitalDevicePortInfo> _digitalDevicesBuilder = new ReadOnlyCollectionBuilder<RenlanixDigitalDevicePortInfo>();
        private readonly ReadOnlyCollectionBuilder<RenlanixAnalogDevicePortInfo> _analogDevicesBuilder = new ReadOnlyCollectionBuilder<RenlanixAnalogDevicePortInfo>();
	    private readonly IActuatorAuthorization _authorization;
	    /// <summary>
	    /// Null until BuildDigitalPorts or BuildAnalogPorts runs; the observables capture these
	    /// lists when they are first built.
	    /// </summary>
	    private IReadOnlyList<RenlanixDigitalDevicePortInfo> _digitalPorts;
	    private IReadOnlyList<RenlanixAnalogDevicePortInfo> _analogPorts;
	    private IObservable<bool> _simulationActive;
	    private IObservable<bool> _initialized;
	    
        #endregion // Private fields


		#region Properties
		
        private DataDefinitionServiceRenlanix DataDefinitionService { get; }

        #endregion // Properties
		

		#region Implementation of IStatusInterface

        public IReadOnlyList<IDigitalDevicePortInfo> DigitalDevicePortInfos => _digitalPorts;

        public IReadOnlyList<IDevicePortInfo> DevicePortsInfos
        {
            get
            {
                // A new list is built on every read, digital ports first, so loops over it keep
                // that order.
                var list = new List<IDevicePortInfo>();
                list.AddRange(DigitalDevicePortInfos);
                list.AddRange(AnalogDevicePortInfos);
                return list;
            }
        }

        public IReadOnlyList<IAnalogDevicePortInfo> AnalogDevicePortInfos => _analogPorts;

        /// <summary>
        /// Built once on first access: each port's SimulationEnabled stream is combined, so nothing
        /// is emitted until every port has produced a value, and the result is true only when all
        /// are true; DistinctUntilChanged drops repeats.
        /// </summary>
        public IObservable<bool> SimulationActive => _simulationActive ?? (_simulationActive = DevicePortsInfos.Select(x => x.SimulationEnabled)
                                                                                                              .CombineLatest(x => x.All(y => y))
                                                                                                              .DistinctUntilChanged());

        /// <summary>
        /// Emits only once every port's referenced-object stream has produced a value. The value
        /// itself is recomputed from Initialized, not taken from the streams. Each list gets one
        /// more stream that yields once, so an empty list emits too.
        /// </summary>
        public IObservable<bool> InitializedChanged => _initialized ?? (_initialized = _digitalPorts.Select(x => x.ReferencedDataObjectObs.GetSubject(nameof(RenlanixStatusInterfaceBase)))
                                                                                                    .Append(Observable.Return<DataObjectRenlanix>(null)).CombineLatest()
                                                                                                    .CombineLatest(_analogPorts.Select(x => x.ReferencedDataObjectObs.GetSubject(nameof(RenlanixStatusInterfaceBase)))
                                                                                                                               .Append(Observable.Return<DataObjectRenlanix>(null)).CombineLatest(), (_, __) => Initialized)
                                                                                                    .DistinctUntilChanged()
                                                                                                    .ReusableReplay(1)
                                                                                                    .RefCount());

        /// <summary>
        /// All on an empty list is true, so a side with no ports counts as initialised.
        /// </summary>
        public bool Initialized => _digitalPorts.All(x => x.GetReferencedDataObject() != null) &&
                                   _analogPorts.All(x => x.GetReferencedDataObject() != null);

        /// <summary>
        /// Ports are awaited one after another; if one throws, the remaining ports are not
        /// initialised.
        /// </summary>
        public async Task InitAsync()
        {
            foreach (var digitalPort in DigitalDevicePortInfos)
            {
                await digitalPort.InitAsync();
            }

            foreach (var analogPort in AnalogDevicePortInfos)
            {
                await analogPort.InitAsync();
            }
        }


        /// <summary>
        /// Uses the same order as InitAsync, digital ports before analog ones.
        /// </summary>
        public async Task UnInitAsync()
        {
            foreach (var digitalPort in DigitalDevicePortInfos)
            {
                await digitalPort.UnInitAsync();
            }

            foreach (var analogPort in AnalogDevicePortInfos)
            {
                await analogPort.UnInitAsync();
            }
        }


        public async Task<bool> EnableSimulation()
	    {
	        foreach (var port in DevicePortsInfos)
	        {
	            // Stops at the first port that reports false; ports already switched stay in
	            // simulation and nothing is undone. With no ports the result is true.
	            if (!await port.EnableSimulationAsync())
	            {
	                return false;
	            }
	        }

	        return true;
	    }


	    /// <summary>
	    /// Always yields true once every port has been awaited; an exception from a port ends the
	    /// loop early.
	    /// </summary>
	    public async Task<bool> DisableSimulation()
	    {
	        foreach (var port in DevicePortsInfos)
	        {
	            await port.DisableSimulationAsync();
	        }

	        return true;
	    }


	    /// <summary>
	    /// Level 2 or higher may simulate, for example level 1 gives false and level 2 gives true.
	    /// </summary>
	    public bool CanSimulate => _authorization.CurrentUserLevel.Level >= 2;

	    /// <summary>
	    /// Uses the same threshold as CanSimulate, but without DistinctUntilChanged, so equal
	    /// values can repeat.
	    /// </summary>
	    public IObservable<bool> CanSimulateChanged { get; }

        #endregion Implementation of IStatusInterface


        #region Constructor

        /// <summary>
        /// authorization is read straight away for CanSimulateChanged, so it must not be null.
        /// </summary>
        protected RenlanixStatusInterfaceBase(DataDefinitionServiceRenlanix dataDefinitionService, IActuatorAuthorization authorization)
        {
            DataDefinitionService = dataDefinitionService;
            _authorization = authorization;
            CanSimulateChanged = authorization.CurrentUserLevelObs.Select(x => x.Level >= 2);
	    }

	    #endregion Constructor


	    #region Protected methods

        protected void AddDigitalPort(MenuItem menuItem, DataObjectRenlanix<DataObjectValueEnum> signal, DataObjectRenlanix<DataObjectValueEnum> polarity, ActuatorFeaturesRenlanix features)
	    {
	        // A null menu item drops the port silently instead of throwing.
	        if (menuItem == null)
	        {
	            // Ignore addition if menuItem is null
	            return;
	        }

	        _digitalDevicesBuilder.Add(new RenlanixDigitalDevicePortInfo(DataDefinitionService, menuItem, signal, polarity, features));
	    }


        protected void AddAnalogPort(MenuItemDataObject menuItem, DataObjectRenlanix<DataObjectValueEnum> signal, ActuatorFeaturesRenlanix features)
        {
            if (menuItem == null)
            {
                // Ignore addition if menuItem is null
                return;
            }

            _analogDevicesBuilder.Add(new RenlanixAnalogDevicePortInfo(DataDefinitionService, menuItem, signal, features));
        }


        /// <summary>
        /// Must run after every AddDigitalPort call and before any member that reads the digital
        /// port list.
        /// </summary>
        protected void BuildDigitalPorts()
	    {
	        _digitalPorts = _digitalDevicesBuilder.ToReadOnlyCollection();
	    }


	    protected void BuildAnalogPorts()
	    {
	        _analogPorts = _analogDevicesBuilder.ToReadOnlyCollection();
	    }

        #endregion Protected methods


	    #region IDisposeable

	    /// <summary>
	    /// Releases nothing and does not un-initialise the ports; UnInitAsync has to be called for
	    /// that.
	    /// </summary>
	    public void Dispose()
	    {
	    }

	    #endregion IDisposeable
    }
}
