using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.TakeControl
{
    /// <summary>
    /// Take and release control buttons; its data context is the window's TakeControlViewModel.
    /// </summary>
    public partial class TakeControlUserControl : UserControl
    {
        public TakeControlUserControl()
        {
            InitializeComponent();
        }
    }
}
