using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.ChartSelection
{
    /// <summary>
    /// Pairs a chart control with the label shown for it in the selection list.
    /// </summary>
    public class ChartIdentifier
    {
        public string Name { get; set; }
        public ChartElementUserControl UserControl { get; set; }
    }
}
