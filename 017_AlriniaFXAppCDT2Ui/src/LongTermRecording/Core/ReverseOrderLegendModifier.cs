using System.Collections.Generic;
using System.Linq;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Visuals.RenderableSeries;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core
{
    /// <summary>
    /// Legend that lists the series last-added first, so the entries run in the order the series
    /// are stacked on the chart (the newest on top).
    /// </summary>
    public class ReverseOrderLegendModifier : LegendModifier
    {
        public new IEnumerable<IRenderableSeries> LegendData => base.LegendData.Reverse().ToList();
    }
}
