using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.ChartViewer.ViewModels;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Visuals.PointMarkers;
using SciChart.Charting.Visuals.RenderableSeries;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.Views
{
    /// <summary>
    /// One chart of the chart viewer, showing the series of its <see cref="ChartViewModel"/>.
    /// </summary>
    public partial class OverallChartControl : UserControl
    {
        private ChartViewModel _viewModel;

        public OverallChartControl()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_viewModel != null)
            {
                _viewModel.RenderableSeriesChart.CollectionChanged -= RenderableSeriesChartOnCollectionChanged;
            }

            _viewModel = DataContext as ChartViewModel;
            if (_viewModel != null)
            {
                _viewModel.RenderableSeriesChart.CollectionChanged += RenderableSeriesChartOnCollectionChanged;
            }

            UpdateSeries();
        }

        private void RenderableSeriesChartOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateSeries();
        }

        /// <summary>
        /// Rebuilds the drawn lines from the view model's series (data, colour, axes, visibility).
        /// </summary>
        private void UpdateSeries()
        {
            ChartSurface.RenderableSeries.Clear();
            if (_viewModel == null)
            {
                return;
            }

            foreach (IRenderableSeriesViewModel seriesViewModel in _viewModel.RenderableSeriesChart)
            {
                ChartSurface.RenderableSeries.Add(new FastLineRenderableSeries
                {
                    DataSeries = seriesViewModel.DataSeries,
                    XAxisId = seriesViewModel.XAxisId,
                    YAxisId = seriesViewModel.YAxisId,
                    Stroke = seriesViewModel.Stroke,
                    StrokeThickness = seriesViewModel.StrokeThickness,
                    PointMarker = seriesViewModel.PointMarker as BasePointMarker,
                    IsVisible = seriesViewModel.IsVisible
                });
            }
        }
    }
}
