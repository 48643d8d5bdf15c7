/*
 * Lets a decimal data object be driven by simulated analog values. SimulateAsync pushes each value
 * into a subject. While simulation is enabled, the value is multiplied by 100, throttled, and
 * written to ValueDo. EnableSimulationAsync creates the write subscription and a delayed rewrite
 * of ValueDo. DisableSimulationAsync removes both and writes 0. InitAsync and UnInitAsync start
 * and stop monitoring ValueDo for this port.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using RxObservableExtensions = Alrinia.Client.Modules.Utils.Common.Logic.Rx.ObservableExtensions;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.StatusInterface
{
    internal class StatusInterfaceOutputAnalogPortInfo : StatusInterfaceAnalogPortInfoBase, IAnalogDevicePortInfo, IDevicePortInfo, IDisposable
    {
        private IDisposable _refreshSubscription;
        /// <summary>
        /// A plain Subject keeps nothing, so values sent while simulation is disabled are lost.
        /// </summary>
        private readonly Subject<decimal> _simulateController = new Subject<decimal>();
        private readonly IObservable<decimal> _writeObservable;
        private IDisposable _writeSubscription;

        public StatusInterfaceOutputAnalogPortInfo(BehaviorSubjectEx<bool> simulationEnabledController, string portTextId, DataObjectImatic<DataObjectValueDecimal> valueDo, IObservable<decimal?> minValue, IObservable<decimal?> maxValue, IObservable<bool> isEnabled = null)
            : base(simulationEnabledController, portTextId, valueDo, minValue, maxValue, isEnabled)
        {
            // Throttle sends a value only after 250 ms pass without a newer one. For example,
            // SimulateAsync(1.5) followed within 250 ms by SimulateAsync(2.0) writes only 200.
            _writeObservable = _simulateController
                .Select(simulateValue => simulateValue * 100)
                .Throttle(TimeSpan.FromMilliseconds(250));
        }

        public Task<bool> EnableSimulationAsync()
        {
            // Hands ExecuteWithDelayAsync a 5-second delay and a callback that writes ValueDo's
            // current value again.
            _refreshSubscription = RxObservableExtensions.ExecuteWithDelayAsync(_ =>
                    ValueDo.WriteValueAsync(), TimeSpan.FromSeconds(5))
                .Subscribe();

            _writeSubscription = _writeObservable
                .Subscribe(async x =>
                {
                    // The handler is an async void lambda, so an exception that is not caught here
                    // would not reach the caller.
                    try
                    {
                        ValueDo.Value.UiValue = x;
                        await ValueDo.WriteValueAsync();
                    }
                    catch (Exception)
                    {
                        // A failed write is dropped; later values are still written.
                    }
                });

            return Task.FromResult(true);
        }

        /// <summary>
        /// Both subscriptions are only assigned in EnableSimulationAsync, so they may still be null
        /// here.
        /// </summary>
        public Task<bool> DisableSimulationAsync()
        {
            _refreshSubscription?.Dispose();
            _writeSubscription?.Dispose();

            // The 0 is written straight to the object, without the factor of 100 that simulated
            // values get.
            ValueDo.Value.UiValue = 0; //Default value
            return ValueDo.WriteValueAsync();
        }

        public async Task InitAsync()
        {
            await ValueDo.StartMonitoringAsync(this);
        }

        public async Task UnInitAsync()
        {
            await ValueDo.StopMonitoringAsync(this);
        }

        public void Dispose()
        {

        }

        public Task<bool> SimulateAsync(decimal value)
        {
            // Returns true right away; the actual write happens later and only while simulation is
            // enabled.
            _simulateController.OnNext(value);
            return Task.FromResult(true);
        }
    }
}
