/*
 * Abstract base for digital status ports that supplies defaults beyond the IDigitalDevicePortInfo
 * members. A port counts as enabled and not simulated unless a subclass replaces IsEnabledObs or
 * SimulationEnabled. The simulation members are virtual so that subclasses can override them.
 */
using System;
using System.Threading.Tasks;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.StatusInterface
{
    internal abstract class StatusInterfaceDigitalPortInfoBase : DisposableNotifyObject, IDigitalDevicePortInfo
    {
        #region IDigitalDevicePortInfo Members

        public abstract string PortTextId { get; }
        public abstract IObservable<string> SignalText { get; }
        public abstract IObservable<Polarity> Polarity { get; }
        public abstract IObservable<bool?> Value { get; }

        public abstract Task InitAsync();
        public abstract Task UnInitAsync();


        #endregion



        public virtual bool IsSimulationEnabled { get; protected set; }

        public virtual Task<bool> EnableSimulationAsync()
        {
            throw new NotImplementedException();
        }

        public virtual Task<bool> DisableSimulationAsync()
        {
            throw new NotImplementedException();
        }

        public virtual Task<bool> SimulateAsync(bool value)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The protected setter lets a subclass swap in a device-dependent enabled stream. The
        /// default emits true once.
        /// </summary>
        public IObservable<bool> IsEnabledObs { get; protected set; } = Observable.Return(true);

        /// <summary>
        /// Virtual and getter-only, so a subclass overrides it with its own stream instead of
        /// assigning it.
        /// </summary>
        public virtual IObservable<bool> SimulationEnabled { get; } = Observable.Return(false);
    }
}
