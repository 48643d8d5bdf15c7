/*
 * Runs a device discovery on a worker task and exposes three observables: whether discovery is
 * running, its progress, and each device found. StartDiscovery makes a fresh cancellation source,
 * publishes true and runs the subclass's DoDiscovery. StopDiscovery only cancels that source, so
 * DoDiscovery must watch _cancelationTokenSrc itself and report progress and found devices through
 * the protected subjects.
 */
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus
{
    public abstract class FieldbusManager<T> : FieldbusManagerBase, IDiscoveryAgent<T> 
        where T : Device
    {
        protected readonly BehaviorSubjectEx<bool> _isDiscovering = new BehaviorSubjectEx<bool>(false);

        protected readonly BehaviorSubjectEx<double> _progress = new BehaviorSubjectEx<double>(0);

        protected readonly System.Reactive.Subjects.Subject<T> _deviceFound = new System.Reactive.Subjects.Subject<T>();
        protected Task _discoveryTask;
        protected CancellationTokenSource _cancelationTokenSrc;

        public FieldbusManager()
        {
            IsDiscoveringObs = _isDiscovering.GetSubject().AsObservable();
            ItemFoundObs = _deviceFound.AsObservable();
            ProgressObs = _progress.GetSubject().AsObservable();
        }

        protected abstract Task DoDiscovery();

        public IObservable<bool> IsDiscoveringObs { get; }
        public IObservable<double> ProgressObs { get; }

        public void StartDiscovery()
        {
            _cancelationTokenSrc = new CancellationTokenSource();
            _isDiscovering.GetSubject().OnNext(true);
            _discoveryTask = Task.Run(DoDiscovery);
            // Runs only when DoDiscovery throws: the error is logged and the flag goes back to
            // false. On normal completion this continuation does not run, so the flag is not
            // cleared here.
            _discoveryTask.ContinueWith(t =>
            {
                Log.Error(t.Exception);
                _isDiscovering.GetSubject().OnNext(false);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        public void StopDiscovery()
        {
            _cancelationTokenSrc?.Cancel();
        }

        public IObservable<T> ItemFoundObs { get; }
    }
}
