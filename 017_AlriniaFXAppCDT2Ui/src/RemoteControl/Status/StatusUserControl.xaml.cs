using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Status
{
    /// <summary>
    /// Control and movement state; its data context is the window's StatusViewModel.
    /// </summary>
    public partial class StatusUserControl : UserControl
    {
        public StatusUserControl()
        {
            InitializeComponent();
        }
    }
}
