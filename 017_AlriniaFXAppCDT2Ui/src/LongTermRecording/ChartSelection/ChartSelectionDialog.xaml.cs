using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.ChartSelection
{
    /// <summary>
    /// Dialog in which the user picks the chart for a new series, through
    /// ChartSelectionDialogViewModel.
    /// </summary>
    public partial class ChartSelectionDialog : BaseWindow
    {
        public ChartSelectionDialog()
        {
            InitializeComponent();
        }
    }
}
