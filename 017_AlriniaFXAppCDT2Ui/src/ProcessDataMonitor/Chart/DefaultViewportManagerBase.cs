/*
 * Supplies Y ranges when the chart autoscales. For axes with Id "LeftAxis" and "RightAxis",
 * numerical plots keep SciChart's default calculation, while other plot types get fixed ranges
 * from the view model's YVisibleRangeLimit and Y2VisibleRangeLimit. Every other axis uses the
 * default calculation.
 */
using SciChart.Charting.Services;
using SciChart.Charting.ViewportManagers;
using SciChart.Charting.Visuals.Axes;
using SciChart.Data.Model;
using SciChart.Data.Numerics;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    public class DefaultViewportManagerBase : DefaultViewportManager
    {
        private readonly ChartElementViewModel _chartElementViewModel;

        /// <summary>
        /// The view model is read on every range calculation, so changes to PlotType or the limits
        /// apply on the next render pass.
        /// </summary>
        public DefaultViewportManagerBase(ChartElementViewModel chartElementViewModel)
        {
            _chartElementViewModel = chartElementViewModel;
        }

        protected override IRange OnCalculateNewYRange(IAxis yAxis, RenderPassInfo renderPassInfo)
        {
            if (yAxis.Id == "LeftAxis")
            {
                return _chartElementViewModel.PlotType == LongTermRecording.Core.PlotType.Numerical ?
                    base.OnCalculateNewYRange(yAxis, renderPassInfo) : 
                    new DoubleRange(_chartElementViewModel.YVisibleRangeLimit.Min, _chartElementViewModel.YVisibleRangeLimit.Max);
            }
            
            return yAxis.Id == "RightAxis" ? // Secondary y axis
                _chartElementViewModel.PlotType == LongTermRecording.Core.PlotType.Numerical ?
                base.OnCalculateNewYRange(yAxis, renderPassInfo) : 
                    new DoubleRange(_chartElementViewModel.Y2VisibleRangeLimit.Min, _chartElementViewModel.Y2VisibleRangeLimit.Max) : 
                base.OnCalculateNewYRange(yAxis, renderPassInfo);
        }
    }
   
}
