/*
 * Drives the status panel of a connected actuator. It takes ownership of the torque view model it
 * is given, creates LED and position view models on the same actuator subject, and disposes all
 * three with itself. IsConnected, IsConnecting, CurrentUserLevel and IsBusy are read-only
 * properties fed from the actuator view model's observables. IsBusy combines connect and
 * disconnect state, a one-second reconnect delay and the children's busy flags. While doing so it
 * sets BusyMessage, ShowCancelButton and CancelButtonTitle as side effects.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Windows.Input;
using System.Windows.Media;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Led;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Position;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Torque;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using MoreEnumerable = MoreLinq.MoreEnumerable;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;
namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ActuatorStatus {
	/// <summary>
	///   Implements the logic for the representation of electric actuators
	/// </summary>
	public class ActuatorStatusViewModelBase : DisposableReactiveObject, ICancelableBusy {
		#region Fields

		private readonly ObservableAsPropertyHelper<UserLevel> _currentUserLevel;
		private readonly ObservableAsPropertyHelper<bool> _isConnecting;
		private readonly ObservableAsPropertyHelper<bool> _isConnected;

		private readonly ObservableAsPropertyHelper<bool> _isBusy;
		private string _busyMessage;

		private bool _showCancelButton;
		private string _cancelButtonTitle;

		#endregion

		#region Properties

		public ActuatorViewModel ActuatorViewModel { get; }
		public IActuatorCommandService ActuatorCommandService => ActuatorViewModel.ActuatorCommandService;

		public ActuatorStatusViewModelBase(ActuatorViewModel actuatorViewModel, List<Geometry> ledGeometriesList,
			TorqueViewModelBase torqueViewModel) {
			ActuatorViewModel = actuatorViewModel;
			ActuatorViewModel.Disconnected += ActuatorViewModelOnDisconnected;

			_isConnected = actuatorViewModel.IsConnectedObs.GetSubject().ToProperty(this, x => x.IsConnected)
				.DisposeWith(CompositeDisposable);

			// The torque view model passed in is added to CompositeDisposable, so this instance
			// disposes it.
			TorqueViewModel = torqueViewModel.DisposeWith(CompositeDisposable);
			LedsViewModel = new LedsViewModel(actuatorViewModel.ActuatorSubject, ledGeometriesList)
				.DisposeWith(CompositeDisposable);
			PositionViewModel = new PositionViewModel(actuatorViewModel.ActuatorSubject)
				.DisposeWith(CompositeDisposable);
			// The command can run only while IsConnectedObs is true. Each run opens a new info
			// window and view model bound to the shared actuator subject, and passes the window
			// type's full name as the last argument.
			ShowActuatorInfoCommand = ReactiveCommand.Create(() =>
				{
					WindowHelper.ShowWindow(MainViewModelBase.MainView,
						new Devices.Base.ActuatorInfo.ActuatorInfoWindowBase(),
						new Devices.Base.ActuatorInfo.ActuatorInfoWindowViewModelBase(
							actuatorViewModel.ActuatorSubject), typeof(Devices.Base.ActuatorInfo
							.ActuatorInfoWindowBase).ToString());
				},
				actuatorViewModel.IsConnectedObs.GetSubject());

			CancelButtonCommand = ActuatorViewModel.CancelReconnectionCommand;

			//Wait a moment to show not busy state, because of quick reconnection.
			var reconnectionTimeoutObservable = Observable.Merge(
				Observable.Return(false),
				Observable.Switch(actuatorViewModel.ConnectingObs.GetSubject()
					.Select(x => !x ? Observable.Return(true).Delay(TimeSpan.FromSeconds(1)) : Observable.Return(false))));

			// Switch follows the authorization level of whichever actuator ActuatorObs emitted
			// most recently.
			_currentUserLevel = Observable.Switch(ActuatorViewModel.ActuatorObs.Select(x => x.Authorization.CurrentUserLevelObs))
				.ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler).ToProperty(this,
					x => x.CurrentUserLevel,
					false).DisposeWith(CompositeDisposable);

			_isConnecting = ActuatorViewModel.ConnectingObs.GetSubject().ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
				.ToProperty(this, x => x.IsConnecting, false).DisposeWith(CompositeDisposable);

			// CombineLatest produces nothing until all six inputs have emitted once. Disconnecting
			// wins over everything else. The timeout input starts false, and it turns true one
			// second after ConnectingObs emits false. If connecting turns true within that second,
			// Switch cancels the pending delay. So once connecting has been false for one second,
			// IsBusy is false whatever the child flags say, until connecting turns true again.
			_isBusy = actuatorViewModel.ConnectingObs.GetSubject().DistinctUntilChanged()
				.CombineLatest(actuatorViewModel.DisconnectingObs.GetSubject().DistinctUntilChanged(),
					reconnectionTimeoutObservable.DistinctUntilChanged(), TorqueViewModel.IsBusyObservable
						.DistinctUntilChanged(), PositionViewModel.IsBusyObservable.DistinctUntilChanged(),
					LedsViewModel.IsBusyObservable.DistinctUntilChanged(),
					(connecting, disconnecting, timeout, torqueBusy, positionBusy, ledsBusy) =>
					{
						if (disconnecting) {
							BusyMessage = SoftwareTexts.ConnectionDisconnectInProgress;
							return true;
						}

						if (timeout) {
							//Wait a moment to show not busy state, because of quick reconnection.
							return false;
						}

						// These are updated only when neither disconnecting nor the timeout
						// returned early.
						ShowCancelButton = connecting;
						CancelButtonTitle = SoftwareTexts.T_Cancel;

						if (connecting || torqueBusy || positionBusy || ledsBusy) {
							// The $NAME$ placeholder in the localized text is replaced by the
							// actuator's display name.
							BusyMessage = SoftwareTexts.T_ConnectionIsBeingEstablished.Replace("$NAME$",
								ActuatorViewModel.DisplayName);
							return true;
						}

						return false;
					})
				.ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
				.ToProperty(this, x => x.IsBusy, false)
				.DisposeWith(CompositeDisposable);
		}

		/// <summary>
		/// Disposes the child view models and property subscriptions registered in
		/// CompositeDisposable before the base clean-up runs.
		/// </summary>
		protected override void DisposeImpl() {
			CompositeDisposable.Dispose();
			base.DisposeImpl();
		}

		private void CancelReconnection() {
			ActuatorViewModel.CancelReconnectionCommand.Execute();
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Receives the Disconnected event subscribed in the constructor and takes no action.
		/// </summary>
		private void ActuatorViewModelOnDisconnected(object sender, EventArgs e) { }

		#endregion

		#region IActuatorViewModel implementation

		public UserLevel CurrentUserLevel => _currentUserLevel.Value;

		public bool IsConnecting => _isConnecting.Value;

		public LedsViewModel LedsViewModel { get; }
		public PositionViewModel PositionViewModel { get; }
		public TorqueViewModelBase TorqueViewModel { get; }
		public bool IsConnected => _isConnected.Value;
		public ReactiveCommand<RxVoid, RxVoid> ShowActuatorInfoCommand { get; }

		public bool IsBusy => _isBusy.Value;

		public string BusyMessage {
			get => _busyMessage;
			set {
				if (string.Equals(_busyMessage, value, StringComparison.Ordinal)) {
					return;
				}

				// When the value differs, it is stored and a change notification is raised by
				// RaiseAndSetIfChanged and again by RaisePropertyChanged.
				this.RaiseAndSetIfChanged(ref _busyMessage, value);
				this.RaisePropertyChanged(nameof(BusyMessage));
			}
		}

		public bool ShowCancelButton {
			get => _showCancelButton;
			set {
				if (_showCancelButton == value) {
					return;
				}

				this.RaiseAndSetIfChanged(ref _showCancelButton, value);
				this.RaisePropertyChanged(nameof(ShowCancelButton));
			}
		}

		public string CancelButtonTitle {
			get => _cancelButtonTitle;
			set {
				if (string.Equals(_cancelButtonTitle, value, StringComparison.Ordinal)) {
					return;
				}

				this.RaiseAndSetIfChanged(ref _cancelButtonTitle, value);
				this.RaisePropertyChanged(nameof(CancelButtonTitle));
			}
		}

		public ICommand CancelButtonCommand { get; }

		#endregion
	}
}
