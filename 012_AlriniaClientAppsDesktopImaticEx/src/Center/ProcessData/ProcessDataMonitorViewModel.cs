/*
 * Process data document that streams data only while the actuator is connected and the document is
 * selected. CombineLatest re-evaluates on every change of either input. The subscription is
 * started or stopped only when its current state differs from what is needed.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ProcessData;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.ProcessData
{
    public class ProcessDataMonitorViewModel : ActuatorDocumentViewModelBase
    {
        public ProcessDataMonitorViewModel(ActuatorViewModel actuatorViewModel) : base(actuatorViewModel)
        {
            ProcessDataViewModelImatic = new ProcessDataViewModelImatic(actuatorViewModel);

            // While disconnected, neither start nor stop is called. The returned false is
            // discarded, and the empty Subscribe only keeps this pipeline alive until disposal.
            Observable.CombineLatest(actuatorViewModel.IsConnectedObs, IsSelected, (connected, selected) =>
                {
                    if (connected)
                    {
                        if (selected && !ProcessDataViewModelImatic.SubscriptionActive)
                        {
                            ProcessDataViewModelImatic.StartSubscription();
                        }
                        else if (!selected && ProcessDataViewModelImatic.SubscriptionActive)
                        {
                            ProcessDataViewModelImatic.StopSubscription();
                        }
                    }
                    return false;
                })
                .Subscribe()
                .DisposeWith(CompositeDisposable);
        }

        /// <summary>
        /// Stops the subscription on disposal whether or not it is active.
        /// </summary>
        protected override void DisposeImpl()
        {
            ProcessDataViewModelImatic.StopSubscription();
        }

        public ProcessDataViewModelImatic ProcessDataViewModelImatic { get; }
    }
}
