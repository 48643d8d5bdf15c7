/*
 * Binds one data source to its main chart series and its overview series. Showing or hiding the
 * main series is mirrored to the overview. A colour change on the source restyles both lines and
 * rebuilds the three status markers from the source's colours and metadata. Dispose unhooks both
 * handlers and then disposes the data source.
 */
using System;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Data.Model;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    public class SeriesPackage
    {
        private readonly FastLineRenderableSeries _renderableSeries;
        private readonly FastLineRenderableSeries _overviewSeries;
        private readonly SeriesWrapper _dataSource;

        public SeriesPackage(FastLineRenderableSeries renderableSeries, FastLineRenderableSeries overviewSeries, SeriesWrapper dataSource)
        {
            _renderableSeries = renderableSeries;
            // The series and the source keep this package reachable through these handlers until
            // Dispose removes them.
            _renderableSeries.IsVisibleChanged += RenderableSeriesOnIsVisibleChanged;
            _overviewSeries = overviewSeries;
            _dataSource = dataSource;
            _dataSource.ColorChanged += DataSourceOnColorChanged;
        }

        private void RenderableSeriesOnIsVisibleChanged(object sender, EventArgs eventArgs)
        {
            // Visibility flows one way only; changing the overview series alone leaves the main
            // series unchanged.
            _overviewSeries.IsVisible = _renderableSeries.IsVisible;
        }

        public SeriesWrapper DataSource => _dataSource;

        public FastLineRenderableSeries RenderableSeries => _renderableSeries;

        public FastLineRenderableSeries OverviewSeries => _overviewSeries;

        private void DataSourceOnColorChanged(object sender, EventArgs eventArgs)
        {
            _renderableSeries.Stroke = _dataSource.LineColor;
            _overviewSeries.Stroke = _dataSource.LineColor;
            // Markers are replaced rather than changed because PointMarkerFactory sets colours
            // only when it creates them. The overview marker uses MarkerColor, not a separate
            // colour.
            _renderableSeries.PointMarker = PointMarkerFactory.CreateDefaultStatusPointMarker(_dataSource.MarkerColor, _dataSource.SciChartDataSeries.Metadata);
            _renderableSeries.SelectedPointMarker = PointMarkerFactory.CreateSelectedStatusPointMarker(_dataSource.SelectedMarkerColor, _dataSource.SciChartDataSeries.Metadata);
            _overviewSeries.PointMarker = PointMarkerFactory.CreateOverviewStatusPointMarker(_dataSource.MarkerColor, _dataSource.SciChartDataSeries.Metadata);
        }

        public void Dispose()
        {
            _dataSource.ColorChanged -= DataSourceOnColorChanged;
            _renderableSeries.IsVisibleChanged -= RenderableSeriesOnIsVisibleChanged;
            _dataSource.Dispose();
        }
    }
}
