/*
 * Code-behind for the actuator signal simulation dialog; the constructor only loads the window's
 * XAML-defined layout and controls.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation
{
    /// <summary>
    /// "Actuator Signal Simulation" dialog
    /// </summary>
    public partial class ActuatorSignalSimulationDialog : CDT2WindowBase
    {
        public ActuatorSignalSimulationDialog()
        {
            this.InitializeComponent();
        }
    }
}
