/*
 * Keeps a bindable list of per-position view models matching the actuator currently held by the
 * observable, and rebuilds it on the main-thread scheduler whenever a new actuator is emitted. The
 * outer view model maps each actuator to its Renlanix intermediate positions, disposes and clears
 * the old entries, then adds one child per position. Each child turns its state and value data
 * streams into bindable State and Value properties. Both classes tie their subscriptions to the
 * CompositeDisposable.
 */
using System;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.IntermediatePos;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Renlanix.RemoteControl.IntermediatePositions
{
    public class IntermediatePositionsViewModelRenlanix : DisposableReactiveObject
    {
        public ObservableCollection<IntermediatePositionViewModel> IntermediatePositions { get; }

        private readonly IDisposable _intermediatePositionsSub;

        public IntermediatePositionsViewModelRenlanix(BehaviorSubjectEx<IActuator> actuatorObs)
        {
            IntermediatePositions = new ObservableCollection<IntermediatePositionViewModel>();

            // A null faceplate or a faceplate that is not an RenlanixFaceplate yields null here,
            // and the subscriber then leaves the list empty.
            _intermediatePositionsSub = actuatorObs.GetSubject().Select(x => (x.Faceplate as RenlanixFaceplate)?.IntermediatePositions)
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .Subscribe(x =>
                {
                    // Reset runs before the null check, so switching to an actuator without
                    // Renlanix positions still removes the previous entries.
                    Reset();

                    if (x == null)
                    {
                        return;
                    }

                    foreach (IntermediatePosition intermediatePos in x.Positions)
                    {
                        IntermediatePositions.Add(new IntermediatePositionViewModel(intermediatePos));
                    }
                }).DisposeWith(CompositeDisposable);
        }

        private void Reset()
        {
            // Each child is disposed before Clear so its own subscriptions end; clearing alone
            // would leave them running.
            foreach (var vm in IntermediatePositions)
            {
                vm.Dispose();
            }
            IntermediatePositions.Clear();
        }

        protected override void DisposeImpl()
        {
            Reset();
            _intermediatePositionsSub?.Dispose();
        }
    }

    public class IntermediatePositionViewModel : DisposableReactiveObject
    {

        public bool? State => _state.Value;

        public decimal? Value => _value.Value;

        private readonly ObservableAsPropertyHelper<bool?> _state;
        private readonly ObservableAsPropertyHelper<decimal?> _value;

        public IntermediatePositionViewModel(IntermediatePosition intermediatePosition)
        {
            // State is true when the raw value is 1 or more, so 0.5 gives false while 1 or 2.3
            // give true; a null value stays null rather than becoming false.
            _state = intermediatePosition.StateDataObject.Value.ValueObs.GetSubject().Select(x => (x ==null)? (bool?)null : (x>=1))
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .ToProperty(this, x => x.State).DisposeWith(CompositeDisposable);

            // Value passes the raw stream through unchanged and only moves notifications onto the
            // main thread.
            _value = intermediatePosition.ValueDataObject.Value.ValueObs.GetSubject()
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .ToProperty(this, x => x.Value).DisposeWith(CompositeDisposable);
        }
    }
}
