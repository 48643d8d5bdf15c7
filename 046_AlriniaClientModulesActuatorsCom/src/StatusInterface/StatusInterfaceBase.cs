/*
 * Serves as the base for the input and output status views. Subclasses supply the digital and
 * analog port lists, and the base drives their lifecycle. InitAsync reads ITFIN once, initializes
 * every digital port and then every analog port in order, and only then marks the view initialized
 * and emits true. UnInitAsync only releases the ports. Simulation is reported as unavailable and
 * inactive unless a subclass overrides those members.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.StatusInterface
{
    internal abstract class StatusInterfaceBase : IStatusInterface
    {
        /// <summary>
        /// The subject is created with false, so InitializedChanged reports false until InitAsync
        /// completes.
        /// </summary>
        private BehaviorSubjectEx<bool> _initializationSub =new BehaviorSubjectEx<bool>(false);
        public virtual IObservable<bool> CanSimulateChanged { get; } = Observable.Return(false);

        protected StatusInterfaceBase(ImaticDataDefinitionFacade facade)
        {
            Facade = facade;
        }

        protected ImaticDataDefinitionFacade Facade { get; }

        public virtual IObservable<bool> SimulationActive => Observable.Return(false);

        public virtual Task<bool> EnableSimulation()
        {
            throw new NotImplementedException();
        }

        public virtual Task<bool> DisableSimulation()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Both lists are read again by InitAsync and UnInitAsync, so an implementation should
        /// return the same ports each time.
        /// </summary>
        public abstract IReadOnlyList<IDigitalDevicePortInfo> DigitalDevicePortInfos { get; }
        public abstract IReadOnlyList<IAnalogDevicePortInfo> AnalogDevicePortInfos { get; }

        /// <summary>
        /// Subclasses that support simulation override this together with CanSimulateChanged and
        /// SimulationActive.
        /// </summary>
        public virtual bool CanSimulate => false;

        public IObservable<bool> InitializedChanged => _initializationSub.GetSubject();
        public bool Initialized { get; private set; }

        public virtual async Task InitAsync()
        {
            // ITFIN is read before any port initializes, so the ports start with a current
            // process-data value.
            await Facade.ITFIN.ReadValueAsync();
            foreach (var device in DigitalDevicePortInfos)
            {
                await device.InitAsync();
            }

            foreach (var device in AnalogDevicePortInfos)
            {
                await device.InitAsync();
            }

            // The flag is set before the emission so that subscribers reading Initialized already
            // see true. If any port throws, neither happens.
            Initialized = true;
            _initializationSub.GetSubject().OnNext(true);
        }

        /// <summary>
        /// The Initialized flag is not reset here and no false is emitted, so the view still
        /// reports itself initialized afterward.
        /// </summary>
        public async Task UnInitAsync()
        {
            foreach (var device in DigitalDevicePortInfos)
            {
                await device.UnInitAsync();
            }

            foreach (var device in AnalogDevicePortInfos)
            {
                await device.UnInitAsync();
            }
        }

        public void Dispose()
        {
        }
    }
}
