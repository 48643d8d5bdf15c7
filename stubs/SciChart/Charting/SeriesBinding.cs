// Stand-in for SciChart: a surface's series bound to a view model's list of series view models.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Visuals.RenderableSeries;

namespace SciChart.Charting.Visuals
{
    /// <summary>Binds RenderableSeries to the view model list at the path: one line series per series view model.</summary>
    public class SeriesBinding : MarkupExtension
    {
        public SeriesBinding(string path)
        {
            Path = path;
        }

        public string Path { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) =>
            new Binding(Path) { Converter = new SeriesViewModelsConverter() }.ProvideValue(serviceProvider);
    }

    /// <summary>
    /// Makes a series collection from the view models, each series bound to its view model's data series, axes,
    /// stroke, marker and visibility; the collection follows the view models' list.
    /// </summary>
    internal sealed class SeriesViewModelsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IEnumerable<IRenderableSeriesViewModel> viewModels))
                return null;
            var series = new ObservableCollection<IRenderableSeries>();
            void Fill()
            {
                series.Clear();
                foreach (var viewModel in viewModels)
                    series.Add(Create(viewModel));
            }
            Fill();
            if (value is INotifyCollectionChanged notify)
                notify.CollectionChanged += (s, e) => Fill();
            return series;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Binding.DoNothing;

        private static IRenderableSeries Create(IRenderableSeriesViewModel viewModel)
        {
            var series = new FastLineRenderableSeries();
            series.SetBinding(BaseRenderableSeries.DataSeriesProperty, new Binding(nameof(viewModel.DataSeries)) { Source = viewModel });
            series.SetBinding(BaseRenderableSeries.XAxisIdProperty, new Binding(nameof(viewModel.XAxisId)) { Source = viewModel });
            series.SetBinding(BaseRenderableSeries.YAxisIdProperty, new Binding(nameof(viewModel.YAxisId)) { Source = viewModel });
            series.SetBinding(BaseRenderableSeries.IsVisibleProperty, new Binding(nameof(viewModel.IsVisible)) { Source = viewModel });
            series.SetBinding(BaseRenderableSeries.StrokeProperty, new Binding(nameof(viewModel.Stroke)) { Source = viewModel });
            series.SetBinding(BaseRenderableSeries.StrokeThicknessProperty, new Binding(nameof(viewModel.StrokeThickness)) { Source = viewModel });
            series.SetBinding(BaseRenderableSeries.PointMarkerProperty, new Binding(nameof(viewModel.PointMarker)) { Source = viewModel });
            return series;
        }
    }
}
