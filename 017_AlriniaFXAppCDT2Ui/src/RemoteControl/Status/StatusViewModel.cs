using System;
using System.Collections.Generic;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.DriveCommand;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.TakeControl;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Status
{
    /// <summary>
    /// Status of the remote control screens: whether the tool holds control and how the actuator
    /// is moving. It reads the state of the take-control and drive command view models it is
    /// given and subscribes to nothing itself.
    /// </summary>
    public class StatusViewModel : RemoteControlBaseViewModel
    {
        private readonly Dictionary<string, Action<string>> _dataObjectsWithAction = new Dictionary<string, Action<string>>();

        public StatusViewModel(PhysicalDeviceViewModel physicalDeviceViewModel, TakeControlViewModel takeControlViewModel, DriveCommandViewModel driveCommandViewModel)
            : base(physicalDeviceViewModel)
        {
            TakeControlViewModel = takeControlViewModel;
            DriveCommandViewModel = driveCommandViewModel;
        }

        public TakeControlViewModel TakeControlViewModel { get; }

        public DriveCommandViewModel DriveCommandViewModel { get; }

        protected override Dictionary<string, Action<string>> DataObjectsWithAction => _dataObjectsWithAction;
    }
}
