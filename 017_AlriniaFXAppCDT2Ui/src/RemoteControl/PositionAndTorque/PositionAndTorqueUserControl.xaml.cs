/*
 * Code-behind for the position-and-torque view; the constructor only loads its XAML markup, with
 * no logic here.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.PositionAndTorque
{
    /// <summary>
    /// Interaction logic for PositionAndTorqueUserControl.xaml
    /// </summary>
    public partial class PositionAndTorqueUserControl : UserControl
    {
        public PositionAndTorqueUserControl()
        {
            InitializeComponent();
        }
    }
}
