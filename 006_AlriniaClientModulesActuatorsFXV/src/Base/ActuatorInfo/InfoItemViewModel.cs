/*
 * Holds the title and display string for one info row. Three constructors turn different sources
 * into the same string Value: a plain string stream, a stream of string data objects, and a stream
 * of enum data objects whose selected item is localized. Each source is moved to the main thread
 * before it updates Value. Each subscription is registered with CompositeDisposable and ends when
 * the view model is disposed.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using MoreEnumerable = MoreLinq.MoreEnumerable;
using ReactiveUI;
namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ActuatorInfo {
	public class InfoItemViewModel : DisposableReactiveObject {
		#region Fields

		private TranslatableString _title;
		private readonly ObservableAsPropertyHelper<string> _value;

		#endregion

		#region Properties

		public TranslatableString Title {
			get => _title;
			set {
				// The static Equals handles null on either side, so setting a null title twice
				// raises no notification.
				if (Equals(_title, value)) {
					return;
				}

				_title = value;
				this.RaisePropertyChanged(nameof(Title));
			}
		}

		public string Value => _value.Value;

		#endregion

		#region Constructors

		public InfoItemViewModel(IObservable<string> value) {
			_value = value
				.ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
				.ToProperty(this, x => x.Value)
				.DisposeWith(CompositeDisposable);
		}
		public InfoItemViewModel(IObservable<DataObjectValueString> stringDataObject) {
			// Switch drops the previous object's value subject whenever a new string data object
			// arrives, so Value follows only the latest object.
			_value = Observable.Switch(stringDataObject.Select(x => x.ValueObs.GetSubject())).Select(x => x)
				.ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
				.ToProperty(this, x => x.Value)
				.DisposeWith(CompositeDisposable);
		}

		public InfoItemViewModel(IObservable<DataObjectValueEnum> enumDataObject) {
			// SelectedValue is read once per emitted data object. A selection change within the
			// same object shows only if the source emits that object again.
			_value = enumDataObject
				.Select(x => x.SelectedValue)
				.Select(x => LocalizationService.Instance.GetDataObjectText(x.ValueListItem.ID))
				.ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
				.ToProperty(this, x => x.Value)
				.DisposeWith(CompositeDisposable);
		}

		#endregion
	}
}
