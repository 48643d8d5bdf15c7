using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart.SeriesOverview
{
    /// <summary>
    /// Interaction logic for RemoveSeriesDialog.xaml
    /// </summary>
    public partial class RemoveSeriesDialog : BaseWindow
    {
        /// <summary>
        /// Dialog in which the user marks series for removal, through RemoveSeriesDialogViewModel.
        /// </summary>
        public RemoveSeriesDialog()
        {
            InitializeComponent();
        }
    }
}
