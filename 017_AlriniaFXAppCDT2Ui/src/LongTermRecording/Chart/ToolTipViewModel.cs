using System.Windows.Media;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
    /// <summary>
    /// The Tooltip View Model class supports and includes the logic for displaying metadata
    /// as a tooltip in the LongTermRecording chart.
    /// </summary>
    public class ToolTipViewModel : ViewModelBase
    {
        /// <summary>
        /// Brushes and metadata shown by the tooltip template for one data point.
        /// </summary>
        public Brush Stroke { get; set; }
        public Brush Fill { get; set; }
        public DataPointMetadata Metadata { get; set; }
    }
}
