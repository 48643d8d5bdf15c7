/*
 * Pairs a line colour with a point-marker colour for a chart series.
 */
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
    public class ColorCombination
    {
        public Color LineColor { get; set; }
        public Color MarkerColor { get; set; }
    }
}
