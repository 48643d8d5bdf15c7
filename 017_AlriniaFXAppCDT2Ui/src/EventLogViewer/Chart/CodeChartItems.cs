/*
 * Groups the renderable series drawn for one class and code id with the Y axis id they use, plus a
 * settable RenderableSeriesSelected.
 */
using SciChart.Charting.Model.ChartSeries;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart
{
    public class CodeChartItems
    {
        public int CodeId { get; }
        public int ClassId { get; }
        public string YAxisId { get; }
        public List<IRenderableSeriesViewModel> RenderableSeriesChart { get; }
        public IRenderableSeriesViewModel RenderableSeriesSelected { get; set; }
        /// <summary>
        /// The params series are added to a new list, so passing none gives an empty
        /// RenderableSeriesChart.
        /// </summary>
        public CodeChartItems(int classId, int codeId, string yAxisId, params IRenderableSeriesViewModel[] renderableSeries)
        {
            CodeId = codeId;
            ClassId = classId;
            YAxisId = yAxisId;
            RenderableSeriesChart = new List<IRenderableSeriesViewModel>();
            RenderableSeriesChart.AddRange(renderableSeries);
        }
    }
}
