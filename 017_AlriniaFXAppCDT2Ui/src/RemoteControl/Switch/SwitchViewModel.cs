using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.DriveCommand;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Switch
{
    /// <summary>
    /// View model of the operation-mode selector switch (Local / Off / Remote) of the device. The
    /// physical and the virtual switch positions are the ones the physical device view model keeps
    /// up to date from the device's messages; this view model mirrors them for the remote control
    /// screens, sets the virtual switch, and tells whether the switches let the tool take control.
    /// </summary>
    public class SwitchViewModel : RemoteControlBaseViewModel
    {
        #region Fields

        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;

        /// <summary>
        /// The switch data objects are monitored by the physical device view model, so no own
        /// subscriptions are needed here.
        /// </summary>
        private readonly Dictionary<string, Action<string>> _dataObjectsWithAction = new Dictionary<string, Action<string>>();

        #endregion

        #region Constructor

        public SwitchViewModel(PhysicalDeviceViewModel physicalDeviceViewModel) : base(physicalDeviceViewModel)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            IsVirtualOperationModeSwitchSupported = physicalDeviceViewModel.RenlanixDeviceInfoService.IsVirtualOperationModeSwitchSupported;

            _physicalDeviceViewModel.PropertyChanged += OnPhysicalDeviceViewModelPropertyChanged;

            // Turning the virtual switch needs a connected device, the feature and user level 2 or
            // higher, the same level the drive commands need.
            SetVirtualSwitchPositionCommand = ReactiveCommand.CreateFromTask<VirtualSwitchPosition>(SetVirtualSwitchPositionAsync,
                    Observable.CombineLatest(
                        _physicalDeviceViewModel.IsConnectedObs,
                        UserLevelObs,
                        (connected, currentUserLevel) => connected.GetValueOrDefault() && IsVirtualOperationModeSwitchSupported && currentUserLevel >= 2))
                .DisposeWith(CompositeDisposable);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set by the window after construction, because the drive command view model is created
        /// after this one.
        /// </summary>
        public DriveCommandViewModel DriveCommandViewModel { get; set; }

        /// <summary>
        /// Position of the physical selector switch.
        /// </summary>
        public SwitchPositionType SwitchPosition => _physicalDeviceViewModel.SelectedSwitchPosition;

        /// <summary>
        /// Position of the virtual selector switch; Undefined when the device has none.
        /// </summary>
        public VirtualSwitchPosition VirtualSwitchPosition => _physicalDeviceViewModel.SelectedVirtualSwitchPosition;

        public bool IsVirtualOperationModeSwitchSupported { get; }

        public ReactiveCommand<VirtualSwitchPosition, RxVoid> SetVirtualSwitchPositionCommand { get; }

        protected override Dictionary<string, Action<string>> DataObjectsWithAction => _dataObjectsWithAction;

        #endregion

        #region Methods

        public Task SetVirtualSwitchPositionAsync(VirtualSwitchPosition virtualSwitchPosition)
        {
            return _physicalDeviceViewModel.SetVirtualSwitchPositionAsync(virtualSwitchPosition);
        }

        /// <summary>
        /// Reads the service operation mode and checks it against the selector switch position.
        /// Control may be taken only with mode LocalOnly and the switch at Local, or with mode
        /// LocalOrRemote and the switch at Local or Remote. A missing mode counts as Deactivated.
        /// When refused and showMessages is set, the reason is shown to the user.
        /// </summary>
        public async Task<bool> IsRemoteControlAllowedAsync(bool showMessages, Window messageboxOwner)
        {
            var serviceOperationMode = _physicalDeviceViewModel.ServiceOperationMode;
            if (serviceOperationMode != null)
            {
                await serviceOperationMode.ReadValueAsync();
            }

            ServiceMode serviceMode;
            if (serviceOperationMode?.Value.ValueBase != null)
            {
                if (serviceOperationMode.Value.ValueBase > 2)
                {
                    throw new InvalidOperationException($"Invalid ServiceMode value: {serviceOperationMode.Value.ValueBase}");
                }

                serviceMode = (ServiceMode)serviceOperationMode.Value.ValueBase.Value;
            }
            else
            {
                serviceMode = ServiceMode.Deactivated;
            }

            var switchPosition = SwitchPosition;

            if ((serviceMode == ServiceMode.LocalOnly && switchPosition == SwitchPositionType.Local) ||
                (serviceMode == ServiceMode.LocalOrRemote && (switchPosition == SwitchPositionType.Local || switchPosition == SwitchPositionType.Remote)))
            {
                return true;
            }

            if (showMessages)
            {
                switch (serviceMode)
                {
                    case ServiceMode.LocalOnly:
                        MessageBoxEx.ShowError(messageboxOwner, SoftwareTexts.T_RemoteControl_SelectorSwitchMustBeInPositionLocal);
                        break;
                    case ServiceMode.LocalOrRemote:
                        MessageBoxEx.ShowError(messageboxOwner, SoftwareTexts.T_RemoteControl_SelectorSwitchMustBeInPositionLocalOrRemote);
                        break;
                    case ServiceMode.Deactivated:
                        MessageBoxEx.ShowError(messageboxOwner, SoftwareTexts.T_RemoteControl_TakeControlWasPreventedByDriveConfiguration);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            return false;
        }

        private void OnPhysicalDeviceViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PhysicalDeviceViewModel.SelectedSwitchPosition))
            {
                this.RaisePropertyChanged(nameof(SwitchPosition));
            }
            else if (e.PropertyName == nameof(PhysicalDeviceViewModel.SelectedVirtualSwitchPosition))
            {
                this.RaisePropertyChanged(nameof(VirtualSwitchPosition));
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
