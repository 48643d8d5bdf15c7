/*
 * Adapts two enum data objects, signal and logic, into a status-interface digital port with a
 * caller-supplied value stream. Selection changes on signal become a display-name text, and
 * selection changes on logic become a polarity. Both updates are observed on the main-thread
 * scheduler. InitAsync reads both data objects so that their selections, and with them the derived
 * streams, get filled.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.StatusInterface
{
    internal class StatusInterfaceDigitalPortInfo : StatusInterfaceDigitalPortInfoBase
    {
        private readonly DataObjectImatic<DataObjectValueEnum> _signal;
        private readonly DataObjectImatic<DataObjectValueEnum> _logic;
        /// <summary>
        /// Starts as an empty string, so SignalText has a value before signal reports a selection
        /// or when signal is null.
        /// </summary>
        private BehaviorSubjectEx<string> _signalTextSub = new BehaviorSubjectEx<string>("");
        /// <summary>
        /// This default is only used when logic is null; otherwise the constructor replaces it.
        /// </summary>
        public override IObservable<Polarity> Polarity { get; } = Observable.Return(Base.StatusInterface.Polarity.Positive);

        /// <summary>
        /// The constructor always replaces this default with the value argument.
        /// </summary>
        public override IObservable<bool?> Value { get; } = Observable.Return((bool?) null);

        public StatusInterfaceDigitalPortInfo(string portTextId, IObservable<bool?> value, DataObjectImatic<DataObjectValueEnum> signal,
            DataObjectImatic<DataObjectValueEnum> logic, IObservable<bool> enabled = null)
        {
            _signal = signal;
            _logic = logic;

            PortTextId = portTextId;
            Value = value;
            // The subscription is tied to CompositeDisposable, so it ends when the port is
            // disposed.
            if (signal != null)
            {
                //If signalList.value.Selected is changed update subject
                signal.Value.SelectedValueObs.GetSubject()
                    .ObserveOn(MainThreadHelper.MainThreadScheduler)
                    .Subscribe(x => _signalTextSub.GetSubject().OnNext(x?.ValueListItem?.DisplayName ?? ""))
                    .DisposeWith(CompositeDisposable);
            }

            if (logic != null)
            {
                // The list item's Value chooses the polarity: 0 gives NormallyClosed, 1 gives
                // NormallyOpen, and any other value or a missing item gives Positive.
                Polarity = logic.Value.SelectedValueObs.GetSubject()
                    .ObserveOn(MainThreadHelper.MainThreadScheduler)
                    .Select(x =>
                        x?.ValueListItem?.Value switch
                        {
                            0 => Base.StatusInterface.Polarity.NormallyClosed,
                            1 => Base.StatusInterface.Polarity.NormallyOpen,
                            _ => Base.StatusInterface.Polarity.Positive
                        });
            }

            // Without an enabled stream, IsEnabledObs keeps whatever the base class set.
            if (enabled != null)
                IsEnabledObs = enabled;
        }

        public override string PortTextId { get; }

        public override IObservable<string> SignalText => _signalTextSub.GetSubject();
        public override async Task InitAsync()
        {
            await _signal.ReadValueAsync();
            await _logic.ReadValueAsync();
        }

        public override Task UnInitAsync()
        {
            return Task.CompletedTask;
        }
    }
}
