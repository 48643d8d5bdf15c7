using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Switch
{
    /// <summary>
    /// Selector switch view: shows the physical switch position and turns the virtual switch.
    /// Its data context is the window's SwitchViewModel.
    /// </summary>
    public partial class TigronSwitchUserControl : UserControl
    {
        public TigronSwitchUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called when the hosting window closes; drops the view model so the bindings no longer
        /// follow it.
        /// </summary>
        public void Dispose()
        {
            DataContext = null;
        }
    }
}
