using System.Windows.Controls;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart.ValueRange
{
    /// <summary>
    /// Interaction logic for AdjustValueRangeDialog.xaml
    /// </summary>
    public partial class AdjustValueRangeDialog : BaseWindow
    {
        /// <summary>
        /// The window for AdjustValueRangeDialogViewModel, which edits the minimum and maximum of
        /// one or two value axes.
        /// </summary>
        public AdjustValueRangeDialog()
        {
            InitializeComponent();
        }
    }
}
