using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.Models
{
    /// <summary>
    /// What the chart view hands over for printing: the picture of the selected chart and the chart
    /// files shown in it (for the header lines).
    /// </summary>
    public class PrintingContainer
    {
        public BitmapSource SelectedChartBitmap { get; set; }

        public IList<UiChartFile> SelectedChartFiles { get; set; }
    }
}
