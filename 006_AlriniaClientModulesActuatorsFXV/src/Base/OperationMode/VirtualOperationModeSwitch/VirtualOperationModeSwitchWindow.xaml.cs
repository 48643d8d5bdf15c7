/*
 * Code-behind for the operation mode switch window; it only loads its XAML, and the behavior lives
 * in VirtualOperationModeSwitchViewModel.
 */
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.OperationMode.VirtualOperationModeSwitch
{
    /// <summary>
    /// Interaction logic for VirtualOperationModeSwitchWindow.xaml
    /// </summary>
    public partial class VirtualOperationModeSwitchWindow : BaseWindowCard
    {
        public VirtualOperationModeSwitchWindow()
        {
            InitializeComponent();
        }
    }
}
