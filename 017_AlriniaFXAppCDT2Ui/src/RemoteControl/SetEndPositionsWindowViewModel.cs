/*
 * Builds and runs the view model for a window that sets a device's end positions. It assembles the
 * same core and optional children as RemoteControlWindowViewModel but passes true to the
 * drive-command child. For AC2, TIGRON and PROFOX devices that support setting end positions via
 * tool, it also adds an adjustment child chosen by product type. Loading queues a one-at-a-time
 * initialisation at ContextIdle priority with IsBusy held true. Closing disposes the optional
 * children, then the adjustment child, then the core ones, under the same flag.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl
{
    public class SetEndPositionsWindowViewModel : Alrinia.FX.App.Common.Ui.Window.Base.BaseWindowViewModel
    {
        public Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType ProductType { get; }

        public string DeviceName { get; }

        public SetEndPositionsWindowViewModel(Device.ViewModels.PhysicalDeviceViewModel physicalDeviceViewModel)
        {
            ProductType = physicalDeviceViewModel.ProductType;
            DeviceName = physicalDeviceViewModel.FullDisplayName;

            PositionViewModel = new Position.PositionViewModel(physicalDeviceViewModel);
            SwitchViewModel = new Switch.SwitchViewModel(physicalDeviceViewModel);
            LedsViewModel = new Leds.LedsViewModel(physicalDeviceViewModel);
            TakeControlViewModel = new TakeControl.TakeControlViewModel(physicalDeviceViewModel, SwitchViewModel);
            // True here, where RemoteControlWindowViewModel passes false. Status below and the
            // adjustment child later both take this instance, so it must be built before them.
            DriveCommandViewModel = new DriveCommand.DriveCommandViewModel(physicalDeviceViewModel, TakeControlViewModel, true);
            StatusViewModel = new Status.StatusViewModel(physicalDeviceViewModel, TakeControlViewModel, DriveCommandViewModel);

            // The switch child is built before drive command, so its back-reference can only be
            // assigned now.
            SwitchViewModel.DriveCommandViewModel = DriveCommandViewModel;

            if (physicalDeviceViewModel.RenlanixDeviceInfoService.IsIntermediatePositionsSupported)
            {
                IntermediatePositionsViewModel = new IntermediatePositions.IntermediatePositionsViewModel(physicalDeviceViewModel);
            }

            if (physicalDeviceViewModel.RenlanixDeviceInfoService.IsNumberOfRotationsNominalValueSupported)
            {
                RotationalSpeedViewModel = new RotationalSpeed.RotationalSpeedViewModel(physicalDeviceViewModel);
            }

            // Only these three product types get a torque child, and an adjustment child can be
            // created only inside this branch. A non-null AdjustEndPositionsViewModel therefore
            // always comes with a non-null TorqueViewModel.
            if (physicalDeviceViewModel.ProductType == Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.AC2 ||
                physicalDeviceViewModel.ProductType == Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.TIGRON ||
                physicalDeviceViewModel.ProductType == Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.PROFOX)
            {
                TorqueViewModel = new Torque.TorqueViewModel(physicalDeviceViewModel);

                // Devices of these types without support for setting end positions via tool still
                // get torque, but AdjustEndPositionsViewModel stays null.
                if (physicalDeviceViewModel.RenlanixDeviceInfoService.IsSetEndPositionsViaToolSupported)
                {
                    // Each product type gets its own adjustment class, all constructed with the
                    // same four arguments: the device and the position, drive-command and
                    // take-control children built above. For example, a TIGRON device with tool
                    // support gets AdjustEndPositionsTigronViewModel.
                    switch (ProductType)
                    {
                        case Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.AC2:
                            AdjustEndPositionsViewModel = new AdjustEndPositions.AdjustEndPositionsAc2ViewModel(physicalDeviceViewModel, PositionViewModel, DriveCommandViewModel, TakeControlViewModel);
                            break;
                        case Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.TIGRON:
                            AdjustEndPositionsViewModel = new AdjustEndPositions.AdjustEndPositionsTigronViewModel(physicalDeviceViewModel, PositionViewModel, DriveCommandViewModel, TakeControlViewModel);
                            break;
                        case Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.PROFOX:
                            AdjustEndPositionsViewModel = new AdjustEndPositions.AdjustEndPositionsProfoxViewModel(physicalDeviceViewModel, PositionViewModel, DriveCommandViewModel, TakeControlViewModel);
                            break;
                        // The outer condition limits the product type to the three cases above.
                        // This throws only if ProductType, copied from the same device property at
                        // the start of the constructor, differs from the value tested there.
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        /// <summary>
        /// IsBusy goes true before the work is queued and is cleared only after the last child
        /// finishes. A throw from any InitBaseAsync leaves IsBusy true and skips every child after
        /// it.
        /// </summary>
        protected override void OnViewLoaded()
        {
            base.OnViewLoaded();

            IsBusy = true;

            // execute async
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(async () =>
            {
                // Children initialise one at a time in this order. Position, switch, LEDs,
                // take-control, drive command and status always exist; the rest are optional and may be
                // null.
                await PositionViewModel.InitBaseAsync(View);
                await SwitchViewModel.InitBaseAsync(View);
                await LedsViewModel.InitBaseAsync(View);
                await TakeControlViewModel.InitBaseAsync(View);
                await DriveCommandViewModel.InitBaseAsync(View);
                await StatusViewModel.InitBaseAsync(View);

                // The adjustment child initialises after the core children it was constructed
                // with, and before the remaining optional ones.
                if (AdjustEndPositionsViewModel is not null)
                {
                    await AdjustEndPositionsViewModel.InitBaseAsync(View);
                }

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
        /// The optional children are disposed first, then the adjustment child, before the
        /// drive-command, take-control and position children it was constructed with; status goes
        /// last. The method returns true after every awaited dispose has completed.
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

            if (AdjustEndPositionsViewModel is not null)
            {
                await AdjustEndPositionsViewModel.DisposeBaseAsync();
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

        public AdjustEndPositions.AdjustEndPositionsViewModel AdjustEndPositionsViewModel { get; }

        public Position.PositionViewModel PositionViewModel { get; }

        public Switch.SwitchViewModel SwitchViewModel { get; }

        public IntermediatePositions.IntermediatePositionsViewModel IntermediatePositionsViewModel { get; }

        public RotationalSpeed.RotationalSpeedViewModel RotationalSpeedViewModel { get; }

        public Torque.TorqueViewModel TorqueViewModel { get; }

        public Leds.LedsViewModel LedsViewModel { get; }

        public Status.StatusViewModel StatusViewModel { get; }

        /// <summary>
        /// Backing field for ShowTorque, written through the base class's Set helper; this class
        /// never assigns it, so it stays false unless a binding or caller changes it.
        /// </summary>
        private bool _showTorque;

        public bool ShowTorque
        {
            set => Set(nameof(ShowTorque), ref _showTorque, value);
            get => _showTorque;
        }
    }
}
