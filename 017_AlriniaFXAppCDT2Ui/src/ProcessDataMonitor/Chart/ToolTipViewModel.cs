using System.Windows.Media;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    /// <summary>
    /// Brushes and metadata shown by the tooltip template for one data point of the process data
    /// monitor chart.
    /// </summary>
    public class ToolTipViewModel : ViewModelBase
    {
        public Brush Stroke { get; set; }
        public Brush Fill { get; set; }
        public DataPointMetadata Metadata { get; set; }
    }
}
