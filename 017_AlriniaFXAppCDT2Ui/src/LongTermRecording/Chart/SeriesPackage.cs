/*
 * Binds one recorded data series to its chart curves: the main line, the overview/navigation line
 * and an optional first-derivation line. The constructor subscribes to the main curve's visibility
 * and to the wrapper's colour changes. As a result, hiding the main line hides the overview line,
 * and a colour change restyles every curve and rebuilds its markers. FirstDerivationSeries stays
 * null until CreateFirstDerivation succeeds. Dispose removes both subscriptions and then disposes
 * the wrapper.
 */
using System;
using System.Linq;
using SciChart.Charting.Visuals.RenderableSeries;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Model.DataSeries;
using System.Windows;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
    public class SeriesPackage
    {
        private readonly FastLineRenderableSeries _renderableSeries;
        private readonly FastLineRenderableSeries _overviewSeries;
        /// <summary>
        /// Null until CreateFirstDerivation succeeds; the colour handler checks for null before
        /// touching it.
        /// </summary>
        private FastLineRenderableSeries _firstDerivationSeries;
        private readonly SeriesWrapper _seriesWrapper;
        private readonly AlternativeTextType _alternativeTextType;

        public SeriesPackage(FastLineRenderableSeries renderableSeries, FastLineRenderableSeries overviewSeries,
                             SeriesWrapper seriesWrapper, AlternativeTextType alternativeTextType)
        {
            _renderableSeries = renderableSeries;

            // Keeps the overview curve's visibility in step with the main curve, one way only;
            // Dispose removes this handler.
            _renderableSeries.IsVisibleChanged += RenderableSeriesOnIsVisibleChanged;

            _overviewSeries = overviewSeries;
            _seriesWrapper = seriesWrapper;
            _alternativeTextType = alternativeTextType;
            _seriesWrapper.ColorChanged += SeriesWrapperOnColorChanged;
        }

        private void RenderableSeriesOnIsVisibleChanged(object sender, EventArgs eventArgs)
        {
            _overviewSeries.IsVisible = _renderableSeries.IsVisible;
        }

        public SeriesWrapper SeriesWrapper
        {
            get
            {
                return _seriesWrapper;
            }
        }

        /// <summary>
        /// The corresponded FastLineRenderableSeries.
        /// </summary>
        public FastLineRenderableSeries RenderableSeries
        {
            get
            {
                return _renderableSeries;
            }
        }

        /// <summary>
        /// The corresponded FastLineRenderableSeries for the overview/navigation chart.
        /// </summary>
        public FastLineRenderableSeries OverviewSeries
        {
            get
            {
                return _overviewSeries;
            }
        }

        /// <summary>
        /// The corresponded FastLineRenderableSeries for the first derivation.
        /// </summary>
        public FastLineRenderableSeries FirstDerivationSeries
        {
            get
            {
                return _firstDerivationSeries;
            }
        }

        /// <summary>
        /// Create first derivation series for this series package.
        /// </summary>
        public void CreateFirstDerivation()
        {
            // Create new sci chart series
            XyDataSeries<DateTime, double> sciChartSeries = new XyDataSeries<DateTime, double>
            {
                SeriesName = "1st. Derivation of " + RenderableSeries.DataSeries.SeriesName,
            };

            // Get the old series
            if (RenderableSeries.DataSeries is XyDataSeries<DateTime, double> xyDataSeries)
            {
                // Create data object for data series
                DataSeriesMetaData dataSeriesMetaData = new DataSeriesMetaData
                {
                    Name = sciChartSeries.SeriesName,
                    PlotType = PlotType.Numerical,
                    Unit = "dx/dt"
                };

                // Calculate the first derivation
                for (int i = 0; i < xyDataSeries.XValues.Count - 1; ++i)
                {
                    // Forward difference over each adjacent pair, so N source points give N - 1
                    // derivative points, and a series with fewer than two points stays empty.
                    // Values are paired by index, so XValues and YValues must have the same count.
                    DateTime x0 = xyDataSeries.XValues[i];
                    DateTime x1 = xyDataSeries.XValues[i + 1];

                    double y0 = xyDataSeries.YValues[i];
                    double y1 = xyDataSeries.YValues[i + 1];

                    // Slope in y-units per second. For example, y rising from 2 to 10 between
                    // 10:00:00 and 10:00:04 gives 8 / 4 = 2. Equal timestamps make the divisor
                    // zero, which for double yields infinity or NaN rather than an exception.
                    double derivation = (y1 - y0) / (x1 - x0).TotalSeconds;

                    // Each slope is plotted at the midpoint of its interval (10:00:02 in the
                    // example above), because it describes the whole interval rather than either
                    // end.
                    double halfTimeSpanInSeconds = (x1 - x0).TotalSeconds / 2;
                    DateTime halfTime = x0.AddSeconds(halfTimeSpanInSeconds);

                    // Status is always true here, so derivative points never count as bad. Data
                    // holds the slope as invariant-culture text, so the decimal separator does not
                    // depend on the user's locale.
                    NumericPointMetaData metaData = new NumericPointMetaData(dataSeriesMetaData, _alternativeTextType)
                    {
                        YValue = derivation,
                        DataPoint = new LtrDataPoint
                        {
                            Status = true,
                            Timestamp = halfTime,
                            Data = derivation.ToString(System.Globalization.CultureInfo.InvariantCulture)
                        }
                    };

                    sciChartSeries.Append(halfTime, derivation, metaData);
                }

                // Create the renderable series for the first derivation
                Color firstDerivationColor = _seriesWrapper.DerivationColor;

                // The derivative reuses the main curve's axis IDs, so it is drawn against the same
                // time and value axes. Its point marker takes the source series' metadata list.
                _firstDerivationSeries = new FastLineRenderableSeries
                {
                    DataSeries = sciChartSeries,
                    IsDigitalLine = false,
                    Stroke = firstDerivationColor,
                    AntiAliasing = true,
                    XAxisId = RenderableSeries.XAxisId,
                    YAxisId = RenderableSeries.YAxisId,
                    PointMarker = PointMarkerFactory.CreateDefaultPointMarker(firstDerivationColor, xyDataSeries.Metadata)
                };

                // The as casts yield null when a resource is missing or has another type, and that
                // null is passed on to the tooltip setters.
                var toolTipTemplate = LtrResourceHelper.GetResource("ToolTipLabelTemplate") as DataTemplate;
                TooltipModifier.SetTooltipTemplate(_firstDerivationSeries, toolTipTemplate);

                var toolTipStyle = LtrResourceHelper.GetResource("ToolTipContainerStyle") as Style;
                TooltipModifier.SetTooltipContainerStyle(_firstDerivationSeries, toolTipStyle);
            }
        }

        /// <summary>
        /// Reapplies every colour from the wrapper, not only the one that changed, and builds new
        /// marker objects on each call.
        /// </summary>
        private void SeriesWrapperOnColorChanged(object sender, EventArgs eventArgs)
        {
            _renderableSeries.Stroke = _seriesWrapper.LineColor;
            _overviewSeries.Stroke = _seriesWrapper.LineColor;

            if (_firstDerivationSeries != null)
            {
                _firstDerivationSeries.Stroke = _seriesWrapper.DerivationColor;
            }

            // If every point has a good status, plain ellipse markers are used; this also holds
            // for an empty point list. A single bad point switches the main, selected and overview
            // markers to status markers. In the all-good branch the overview marker is replaced
            // only for constant-line series, so other overview curves keep their current marker.
            if (_seriesWrapper.DataSeries.Points.All(s => s.Status))
            {
                _renderableSeries.PointMarker = PointMarkerFactory.CreateDefaultPointMarker(_seriesWrapper.MarkerColor, _seriesWrapper.SciChartDataSeries.Metadata);
                _renderableSeries.SelectedPointMarker = PointMarkerFactory.CreateSelectedPointMarker(_seriesWrapper.SelectedMarkerColor, _seriesWrapper.SciChartDataSeries.Metadata);

                if (_seriesWrapper.DataSeries.PlotType == PlotType.ConstantLine)
                {
                    _overviewSeries.PointMarker = PointMarkerFactory.CreateOverviewPointMarker(_seriesWrapper.MarkerColor, _seriesWrapper.SciChartDataSeries.Metadata);
                }
            }
            else
            {
                _renderableSeries.PointMarker = PointMarkerFactory.CreateDefaultStatusPointMarker(_seriesWrapper.MarkerColor, _seriesWrapper.SciChartDataSeries.Metadata);
                _renderableSeries.SelectedPointMarker = PointMarkerFactory.CreateSelectedStatusPointMarker(_seriesWrapper.SelectedMarkerColor, _seriesWrapper.SciChartDataSeries.Metadata);
                _overviewSeries.PointMarker = PointMarkerFactory.CreateOverviewStatusPointMarker(_seriesWrapper.MarkerColor, _seriesWrapper.SciChartDataSeries.Metadata);
            }
        }

        public void Dispose()
        {
            // Removes both handlers so the wrapper and the main curve no longer call into this
            // package, then disposes the wrapper that this package holds.
            _seriesWrapper.ColorChanged -= this.SeriesWrapperOnColorChanged;
            _renderableSeries.IsVisibleChanged -= this.RenderableSeriesOnIsVisibleChanged;
            _seriesWrapper.Dispose();
        }
    }
}
