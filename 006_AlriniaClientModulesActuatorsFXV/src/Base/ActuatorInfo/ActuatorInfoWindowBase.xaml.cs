/*
 * Shows info items for the actuator a subject currently holds, in a card window without minimize
 * or maximize buttons. Each new actuator is moved to the main-thread scheduler, which rebuilds the
 * collection from the factory and then reads each item's value once, in order.
 */
using System;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Windows;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using ReactiveUI;
namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ActuatorInfo {
	public partial class ActuatorInfoWindowBase : ViewTemplates.FX.View.Base.BaseWindowCard {
		public ActuatorInfoWindowBase() {
			InitializeComponent();
			Loaded += (sender, args) => { WindowHelper.HideMinimizeAndMaximizeButtons(this); };
		}
	}

	public class
		ActuatorInfoWindowViewModelBase : ViewTemplates.FX.View.Base.BaseWindowViewModel {
		public ObservableCollection<DataDefinition.Common.Logic.Base.DataObjects.DataObject> InfoItems { get; }

		public ActuatorInfoWindowViewModelBase(Utils.Common.Logic.Rx.BehaviorSubjectEx<Common.Logic.Base.IActuator>
			actuatorObs) {
			InfoItems =
				new ObservableCollection<DataDefinition.Common.Logic.Base.DataObjects.DataObject>();
			// Switch disposes the previous FromAsync run when another actuator arrives, which
			// cancels its ct.
			Observable.Switch(actuatorObs.GetSubject()
				.ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
				.Select(x => Observable.FromAsync(async ct => {
					InfoItems.Clear();
					var infoItems = ActuatorInfoItemsFactory.Create(x);

					foreach (var infoItem in infoItems) {
						InfoItems.Add(infoItem);
					}

					//initially refresh the values 
					foreach (var infoItem in infoItems) {
						// A cancelled run stops before the next read, so an older actuator's items
						// stop being read.
						if (ct.IsCancellationRequested) {
							break;
						}
						// A failing read ends only this run, because Catch swaps the error for an
						// empty sequence and the outer subscription keeps going.
						await infoItem.ReadValueAsync();
					}
				}).Catch(Observable.Empty<System.Reactive.Unit>())))
				.Subscribe()
				.DisposeWith(CompositeDisposable);
		}
	}
}
