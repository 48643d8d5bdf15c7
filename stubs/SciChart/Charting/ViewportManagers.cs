// Stand-in for SciChart: viewport managers decide the axes' ranges (zoom to extents, auto-range).
using System.Linq;
using SciChart.Charting.Services;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Axes;
using SciChart.Data.Model;

namespace SciChart.Charting.Services
{
    /// <summary>What one drawing pass of a surface covers.</summary>
    public class RenderPassInfo
    {
        public RenderPassInfo(System.Windows.Size viewportSize)
        {
            ViewportSize = viewportSize;
        }

        public System.Windows.Size ViewportSize { get; }
    }
}

namespace SciChart.Charting.ViewportManagers
{
    public interface IViewportManager
    {
        void AttachSciChartSurface(SciChartSurface surface);
        void DetachSciChartSurface();
        IRange CalculateNewXRange(IAxis xAxis);
        IRange CalculateNewYRange(IAxis yAxis, RenderPassInfo renderPassInfo);
    }

    public abstract class ViewportManagerBase : IViewportManager
    {
        protected SciChartSurface ParentSurface { get; private set; }

        public void AttachSciChartSurface(SciChartSurface surface) => ParentSurface = surface;
        public void DetachSciChartSurface() => ParentSurface = null;

        public IRange CalculateNewXRange(IAxis xAxis) => OnCalculateNewXRange(xAxis);
        public IRange CalculateNewYRange(IAxis yAxis, RenderPassInfo renderPassInfo) => OnCalculateNewYRange(yAxis, renderPassInfo);

        protected abstract IRange OnCalculateNewXRange(IAxis xAxis);
        protected abstract IRange OnCalculateNewYRange(IAxis yAxis, RenderPassInfo renderPassInfo);
    }

    /// <summary>
    /// X: the union of the x extents of the series on that axis. Y: the union of the y extents of the series on
    /// that axis within their x axes' visible ranges, grown by the axis' GrowBy fractions.
    /// </summary>
    public class DefaultViewportManager : ViewportManagerBase
    {
        protected override IRange OnCalculateNewXRange(IAxis xAxis)
        {
            IRange result = null;
            foreach (var s in SeriesOn(xAxis, true))
            {
                var r = s.DataSeries.XRange;
                if (r == null || !r.IsDefined) continue;
                result = result == null ? (IRange)r.Clone() : result.Union(r);
            }
            return Grow(xAxis, result) ?? xAxis.VisibleRange;
        }

        protected override IRange OnCalculateNewYRange(IAxis yAxis, RenderPassInfo renderPassInfo)
        {
            IRange result = null;
            foreach (var s in SeriesOn(yAxis, false))
            {
                var xRange = s.XAxis?.VisibleRange ?? s.DataSeries.XRange;
                var r = s.DataSeries.GetWindowedYRange(xRange);
                if (r == null || !r.IsDefined) continue;
                result = result == null ? (IRange)r.Clone() : result.Union(r);
            }
            result = Grow(yAxis, result);
            if (result == null) return yAxis.VisibleRange;
            var typed = yAxis.VisibleRange != null ? (IRange)yAxis.VisibleRange.Clone() : new DoubleRange();
            var d = result.AsDoubleRange();
            return typed.SetMinMax(d.Min, d.Max);
        }

        private System.Collections.Generic.IEnumerable<SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries> SeriesOn(IAxis axis, bool isX)
        {
            if (ParentSurface == null) return Enumerable.Empty<SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries>();
            return ParentSurface.RenderableSeries.Where(s => s.IsVisible && s.DataSeries != null && s.DataSeries.HasValues &&
                                                             (isX ? s.XAxis : s.YAxis) == axis);
        }

        private static IRange Grow(IAxis axis, IRange range)
        {
            if (range == null || axis.GrowBy == null) return range;
            var g = axis.GrowBy.AsDoubleRange();
            return range.GrowBy(g.Min, g.Max);
        }
    }
}
