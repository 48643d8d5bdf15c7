/*
 * Builds and runs the view model for a remote-control window on one physical device. The
 * constructor copies the product type and display name, always creates six child view models, and
 * adds intermediate-position, rotational-speed and torque children only when the device info
 * service reports support or the product type matches. Loading initialises the children one after
 * another at idle dispatcher priority while IsBusy is held true. Closing disposes them in a fixed
 * order under the same flag.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl
{
    public class RemoteControlWindowViewModel : Alrinia.FX.App.Common.Ui.Window.Base.BaseWindowViewModel
    {
        public Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType ProductType { get; }

        public string DeviceName { get; }

        public RemoteControlWindowViewModel(Device.ViewModels.PhysicalDeviceViewModel physicalDeviceViewModel)
        {
            ProductType = physicalDeviceViewModel.ProductType;
            DeviceName = physicalDeviceViewModel.FullDisplayName;

            PositionViewModel = new Position.PositionViewModel(physicalDeviceViewModel);
            SwitchViewModel = new Switch.SwitchViewModel(physicalDeviceViewModel);
            LedsViewModel = new Leds.LedsViewModel(physicalDeviceViewModel);
            // Take-control is given the switch child, so it is built after it. Drive command in
            // turn needs take-control, and status needs both, so this construction order cannot be
            // shuffled.
            TakeControlViewModel = new TakeControl.TakeControlViewModel(physicalDeviceViewModel, SwitchViewModel);
            // The third argument is false here, while SetEndPositionsWindowViewModel passes true
            // for the same parameter.
            DriveCommandViewModel = new DriveCommand.DriveCommandViewModel(physicalDeviceViewModel, TakeControlViewModel, false);
            StatusViewModel = new Status.StatusViewModel(physicalDeviceViewModel, TakeControlViewModel, DriveCommandViewModel);

            // Drive command does not exist yet when the switch child is constructed, so this
            // back-reference is assigned by property afterwards.
            SwitchViewModel.DriveCommandViewModel = DriveCommandViewModel;

            // Each optional child stays null unless its condition holds, which is why every later
            // use checks for null.
            if (physicalDeviceViewModel.RenlanixDeviceInfoService.IsIntermediatePositionsSupported)
            {
                IntermediatePositionsViewModel = new IntermediatePositions.IntermediatePositionsViewModel(physicalDeviceViewModel);
            }

            if (physicalDeviceViewModel.RenlanixDeviceInfoService.IsNumberOfRotationsNominalValueSupported)
            {
                RotationalSpeedViewModel = new RotationalSpeed.RotationalSpeedViewModel(physicalDeviceViewModel);
            }

            // Only the AC2, TIGRON and PROFOX product types get a torque child; any other type
            // leaves TorqueViewModel null.
            if (physicalDeviceViewModel.ProductType == Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.AC2 ||
                physicalDeviceViewModel.ProductType == Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.TIGRON ||
                physicalDeviceViewModel.ProductType == Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.PROFOX)
            {
                TorqueViewModel = new Torque.TorqueViewModel(physicalDeviceViewModel);
            }
        }

        /// <summary>
        /// IsBusy is raised before the work is queued, so the window reports busy from the moment
        /// it loads. The lambda runs on the current dispatcher at ContextIdle priority, after
        /// higher-priority work, and each child's initialisation is awaited before the next starts.
        /// If any InitBaseAsync throws, the later children are skipped and IsBusy is not cleared.
        /// </summary>
        protected override void OnViewLoaded()
        {
            base.OnViewLoaded();

            IsBusy = true;

            // execute async
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(async () =>
            {
                await PositionViewModel.InitBaseAsync(View);
                await SwitchViewModel.InitBaseAsync(View);
                await LedsViewModel.InitBaseAsync(View);
                await TakeControlViewModel.InitBaseAsync(View);
                await DriveCommandViewModel.InitBaseAsync(View);
                await StatusViewModel.InitBaseAsync(View);

                if (IntermediatePositionsViewModel is not null)
                {
                    await IntermediatePositionsViewModel.InitBaseAsync(View);
                }

                if (RotationalSpeedViewModel is not null)
                {
                    await RotationalSpeedViewModel.InitBaseAsync(View);
                }

                if (TorqueViewModel is not null)
                {
                    await TorqueViewModel.InitBaseAsync(View);
                }

                IsBusy = false;
            }), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// The optional children are disposed first, then the core ones; status goes last, although
        /// it was initialised before the optional ones. Every dispose is awaited in turn, and the
        /// method returns true once all have completed.
        /// </summary>
        protected override async Task<bool> OnViewClosing()
        {
            IsBusy = true;

            if (TorqueViewModel is not null)
            {
                await TorqueViewModel.DisposeBaseAsync();
            }

            if (RotationalSpeedViewModel is not null)
            {
                await RotationalSpeedViewModel.DisposeBaseAsync();
            }

            if (IntermediatePositionsViewModel is not null)
            {
                await IntermediatePositionsViewModel.DisposeBaseAsync();
            }

            await DriveCommandViewModel.DisposeBaseAsync();
            await TakeControlViewModel.DisposeBaseAsync();
            await SwitchViewModel.DisposeBaseAsync();
            await LedsViewModel.DisposeBaseAsync();
            await PositionViewModel.DisposeBaseAsync();
            await StatusViewModel.DisposeBaseAsync();

            IsBusy = false;

            return true;
        }

        public TakeControl.TakeControlViewModel TakeControlViewModel { get; }

        public DriveCommand.DriveCommandViewModel DriveCommandViewModel { get; }

        public Position.PositionViewModel PositionViewModel { get; }

        public Switch.SwitchViewModel SwitchViewModel { get; }

        public IntermediatePositions.IntermediatePositionsViewModel IntermediatePositionsViewModel { get; }

        public RotationalSpeed.RotationalSpeedViewModel RotationalSpeedViewModel { get; }

        public Torque.TorqueViewModel TorqueViewModel { get; }

        public Leds.LedsViewModel LedsViewModel { get; }

        public Status.StatusViewModel StatusViewModel { get; }

        /// <summary>
        /// Backing field for ShowTorque, written through the base class's Set helper; nothing in
        /// this class assigns it, so it starts false.
        /// </summary>
        private bool _showTorque;

        public bool ShowTorque
        {
            set => Set(nameof(ShowTorque), ref _showTorque, value);
            get => _showTorque;
        }
    }
}
