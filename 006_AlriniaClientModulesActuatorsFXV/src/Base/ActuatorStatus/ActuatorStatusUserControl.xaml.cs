/*
 * Code-behind for the actuator status user control; its constructor only loads the layout defined
 * in the matching XAML through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ActuatorStatus
{
    /// <summary>
    /// Interaction logic for ActuatorStatusUserControl.xaml
    /// </summary>
    public partial class ActuatorStatusUserControl : UserControl
    {
        public ActuatorStatusUserControl()
        {
            this.InitializeComponent();
        }
    }
}
