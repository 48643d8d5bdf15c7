/*
 * A viewport manager that decides the Y range of the axes with ids "LeftAxis" and "RightAxis".
 * When the view model has a limit for that axis and the plot type is not Numerical, the range is
 * pinned to the limit's Min and Max. Numerical plots, axes without a limit and any other axis use
 * the default range calculation.
 */
using System.Linq;
using SciChart.Charting;
using SciChart.Charting.ViewportManagers;
using SciChart.Charting.Visuals.Axes;
using SciChart.Data.Model;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
    public class DefaultViewportManagerBase : DefaultViewportManager
    {
        private readonly ChartElementViewModel _chartElementViewModel;

        public DefaultViewportManagerBase(ChartElementViewModel chartElementViewModel)
        {
            _chartElementViewModel = chartElementViewModel;
        }

        protected override IRange OnCalculateNewYRange(IAxis yAxis, SciChart.Charting.Services.RenderPassInfo renderPassInfo)
        {
            if (yAxis.Id == "LeftAxis" && _chartElementViewModel.YVisibleRangeLimit != null)
            {
                // For example, a non-numerical plot with a limit of Min 0 and Max 1 gets
                // DoubleRange(0, 1) whatever the data.
                return _chartElementViewModel.PlotType == PlotType.Numerical
                    ? base.OnCalculateNewYRange(yAxis, renderPassInfo)
                    : new DoubleRange(_chartElementViewModel.YVisibleRangeLimit.Min, _chartElementViewModel.YVisibleRangeLimit.Max);
            }

            // Matched by exact id string. An axis with any other id falls through to the default.
            if (yAxis.Id == "RightAxis" && _chartElementViewModel.Y2VisibleRangeLimit != null)
            {
                return _chartElementViewModel.PlotType == PlotType.Numerical
                    ? base.OnCalculateNewYRange(yAxis, renderPassInfo)
                    : new DoubleRange(_chartElementViewModel.Y2VisibleRangeLimit.Min, _chartElementViewModel.Y2VisibleRangeLimit.Max);
            }

            return base.OnCalculateNewYRange(yAxis, renderPassInfo);
        }
    }
}
