using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Switch;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.TakeControl
{
    /// <summary>
    /// Takes and releases remote control of the device for the remote control screens. Taking
    /// control is only tried when the selector switch and the service operation mode allow it; the
    /// move request and release go through the Renlanix service. IsControlled is null until the
    /// control state is known.
    /// </summary>
    public class TakeControlViewModel : RemoteControlBaseViewModel
    {
        #region Fields

        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        private readonly SwitchViewModel _switchViewModel;

        /// <summary>
        /// The control state is monitored by the physical device view model, so no own
        /// subscriptions are needed here.
        /// </summary>
        private readonly Dictionary<string, Action<string>> _dataObjectsWithAction = new Dictionary<string, Action<string>>();

        private readonly BehaviorSubjectEx<bool?> _isControlledSubject = new BehaviorSubjectEx<bool?>(null);

        #endregion

        #region Constructor

        public TakeControlViewModel(PhysicalDeviceViewModel physicalDeviceViewModel, SwitchViewModel switchViewModel) : base(physicalDeviceViewModel)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            _switchViewModel = switchViewModel;

            _physicalDeviceViewModel.PropertyChanged += OnPhysicalDeviceViewModelPropertyChanged;

            // Taking and releasing control need a connected device and user level 2 or higher;
            // taking is offered while not controlled, releasing while controlled.
            var canOperate = Observable.CombineLatest(
                _physicalDeviceViewModel.IsConnectedObs,
                UserLevelObs,
                (connected, currentUserLevel) => connected.GetValueOrDefault() && currentUserLevel >= 2);

            TakeControlCommand = ReactiveCommand.CreateFromTask(TryTakeControlAsync,
                    canOperate.CombineLatest(IsControlledObs, (canExecute, isControlled) => canExecute && isControlled != true))
                .DisposeWith(CompositeDisposable);

            ReleaseControlCommand = ReactiveCommand.CreateFromTask(() => ReleaseControlAsync(true),
                    canOperate.CombineLatest(IsControlledObs, (canExecute, isControlled) => canExecute && isControlled == true))
                .DisposeWith(CompositeDisposable);
        }

        #endregion

        #region Properties

        public bool? IsControlled
        {
            get => _isControlledSubject.GetSubject(nameof(IsControlled)).Value;
            set
            {
                _isControlledSubject.GetSubject(nameof(IsControlled)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> IsControlledObs => _isControlledSubject.GetSubject(nameof(IsControlledObs));

        public ReactiveCommand<RxVoid, bool> TakeControlCommand { get; }

        public ReactiveCommand<RxVoid, RxVoid> ReleaseControlCommand { get; }

        protected override Dictionary<string, Action<string>> DataObjectsWithAction => _dataObjectsWithAction;

        private Window MessageboxOwner => (Window)View ?? Application.Current?.MainWindow;

        #endregion

        #region Methods

        /// <summary>
        /// Returns true when control is held afterwards. False when the switches refuse it (the
        /// reason is shown) or the move request reports an error (the error is shown).
        /// </summary>
        public async Task<bool> TryTakeControlAsync()
        {
            if (!await _switchViewModel.IsRemoteControlAllowedAsync(true, MessageboxOwner))
            {
                return false;
            }

            var response = await RenlanixService.WriteMoveRequestAsync();
            if (response.Error)
            {
                MessageBoxEx.Show(
                    MessageboxOwner,
                    SoftwareTexts.T_RemoteControlDialogViewModel_DuringTakeOverControlAnErrorOccurred + "\n\n " + response.ErrorMessageId,
                    SoftwareTexts.T_Error,
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return false;
            }

            IsControlled = true;
            return true;
        }

        /// <summary>
        /// Releases control. An error is shown only when showMessages is set; control counts as
        /// released afterwards either way.
        /// </summary>
        public async Task ReleaseControlAsync(bool showMessages)
        {
            var response = await RenlanixService.WriteMoveReleaseAsync();
            if (response.Error && showMessages)
            {
                MessageBoxEx.Show(
                    MessageboxOwner,
                    SoftwareTexts.T_RemoteControlDialogViewModel_DuringReleaseOfControlAnErrorOccurred + "\n\n " + response.ErrorMessageId,
                    SoftwareTexts.T_Error,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }

            IsControlled = false;
        }

        /// <summary>
        /// The state the device reports (command input status) replaces the local one.
        /// </summary>
        private void OnPhysicalDeviceViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PhysicalDeviceViewModel.IsControlled))
            {
                IsControlled = _physicalDeviceViewModel.IsControlled;
            }
        }

        protected override Task DisposeAsync()
        {
            _physicalDeviceViewModel.PropertyChanged -= OnPhysicalDeviceViewModelPropertyChanged;
            return Task.CompletedTask;
        }

        #endregion
    }
}
