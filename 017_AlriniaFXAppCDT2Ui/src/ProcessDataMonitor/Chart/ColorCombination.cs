/*
 * Holds a pair of WPF colours, one for a line and one for its markers.
 */
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    public class ColorCombination
    {
        public Color LineColor { get; set; }

        public Color MarkerColor { get; set; } 
    }
}
