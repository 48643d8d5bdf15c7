using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using SciChart.Charting.HistoryManagers;
using SciChart.Charting.Model.ChartData;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    /// <summary>
    /// Interaktionslogik für ChartElementUserControl.xaml.
    /// </summary>
    public partial class ChartElementUserControl : UserControl
    {
        private ChartElementViewModel _viewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartElementUserControl"/> class.
        /// </summary>
        public ChartElementUserControl()
        {
            this.InitializeComponent();
            Loaded += OnLoaded;

            // A zoom history manager is attached so the main chart keeps a history of zoom and pan
            // ranges.
            MainChart.ZoomHistoryManager = new ZoomHistoryManager();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Detaching keeps the View assignment to the first load, even if the control is
            // unloaded and loaded again.
            Loaded -= OnLoaded;
            // ViewModel must be set before the control loads, or this line throws.
            ViewModel.View = this;
        }

        /// <summary>
        /// Gets or sets the ViewModel of the <see cref="ChartElementUserControl"/>.
        /// </summary>
        public ChartElementViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                // Setting the DataContext together with the field keeps the XAML bindings pointed
                // at the current view model.
                this.DataContext = _viewModel;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ChartElementUserControl"/> GridSplitterRowDefinition.
        /// </summary>
        public RowDefinition GridSplitterRowDefinition { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="ChartElementUserControl"/> ChartRowDefinition.
        /// </summary>
        public RowDefinition ChartRowDefinition { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="ChartElementUserControl"/> GridSplitter.
        /// </summary>
        public GridSplitter GridSplitter { get; set; }

        /// <summary>
        /// These Loaded handlers hand each chart part to the view model; a sender of another type
        /// gives null.
        /// </summary>
        private void OnOverviewSurfaceLoaded(object sender, RoutedEventArgs e)
        {
            ViewModel.OverviewChart = sender as SciChartSurface;
        }

        private void SciChartSurface_OnLoaded(object sender, RoutedEventArgs e)
        {
            ViewModel.Chart = sender as SciChartSurface;
        }

        private void PointMarkersSelectionModifier_OnLoaded(object sender, RoutedEventArgs e)
        {
            ViewModel.DataPointSelectionModifier = sender as CustomDataPointSelectionModifier;
        }

        private void SciChartScrollbar_OnLoaded(object sender, RoutedEventArgs e)
        {
            ViewModel.ScrollBar = sender as SciChartScrollbar;
        }

        private void MainChart_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only Shift-click adds a marker; a plain left click is left to the chart's own
            // modifiers.
            if (!KeyboardHelper.IsShiftPressed())
            {
                return;
            }

            // Hit testing uses coordinates relative to the grid lines panel, so the mouse position
            // is taken against that panel, not the whole surface.
            var mousePosition = e.GetPosition(MainChart.GridLinesPanel as UIElement);

            // With no series there is nothing to hit-test, so no marker is added.
            if (!MainChart.RenderableSeries.Any())
            {
                return;
            }

            // Only the first series is hit-tested, so a marker is placed at that series' X value
            // even if the click was over another series.
            var hitTest = MainChart.RenderableSeries[0].HitTestProvider.HitTest(mousePosition, true);

            if (hitTest.XValue != null)
            {
                // The cast assumes the X axis holds DateTime values; any other X type throws here.
                var currentDateTimeValue = (DateTime)hitTest.XValue;

                ViewModel.AddMarker(currentDateTimeValue);
            }
        }

        private void MainChart_OnMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var mousePosition = e.GetPosition(MainChart.GridLinesPanel as UIElement);

            // Series are tested in collection order and the first hit wins; where series overlap,
            // the one listed earlier gets the menu.
            foreach (var renderableSeries in MainChart.RenderableSeries)
            {
                var hitTest = renderableSeries.HitTestProvider.HitTest(mousePosition, true);

                if (hitTest.IsHit)
                {
                    // Single throws if no package, or more than one, wraps this series, so every
                    // series on the chart must belong to exactly one entry in SeriesPackages.
                    var seriesPackage = ViewModel.SeriesPackages.Single(x => x.RenderableSeries == renderableSeries);
                    var seriesInfo = renderableSeries.GetSeriesInfo(hitTest);

                    // The context menu is a shared resource; its PlacementTarget, DataContext and
                    // Tag are overwritten on every right-click on a point.
                    var cm = this.FindResource("DataPointContextMenu") as ContextMenu;
                    cm.PlacementTarget = sender as SciChartSurface;
                    cm.DataContext = _viewModel.MainViewModel;
                    // The Tag carries everything needed to pin this point, so the menu's commands
                    // can act on it through the MainViewModel DataContext.
                    cm.Tag = new DataPointPinMetaData()
                    {
                        HitTestResult = hitTest,
                        RenderableSeries = renderableSeries,
                        SeriesInfo = seriesInfo,
                        ChartViewModel = ViewModel,
                        MetaData = hitTest.Metadata as DataPointMetadata,
                        SeriesPackage = seriesPackage,
                    };

                    // Opening is deferred to ContextIdle so the menu opens after the current
                    // right-button-up has been fully processed, rather than during it.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        cm.IsOpen = true;
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);

                    return;
                }
            }
        }
    }

    /// <summary>
    /// Viewmodel for <see cref="DataPointPin"/>.
    /// </summary>
    public class DataPointPinMetaData : ViewModelBase
    {
        /// <summary>
        /// Holds IsSelected so that changes raise PropertyChanged through Set.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Gets or sets the result of the hit test.
        /// </summary>
        public HitTestInfo HitTestResult { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="IRenderableSeries"/>.
        /// </summary>
        public IRenderableSeries RenderableSeries { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="SeriesInfo"/> for this datapoint.
        /// </summary>
        public SeriesInfo SeriesInfo { get; set; }

        /// <summary>
        /// Gets or sets the parent chartspaceviewmodel.
        /// </summary>
        public ChartElementViewModel ChartViewModel { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="DataPointMetadata"/> to get additional data.
        /// </summary>
        public DataPointMetadata MetaData { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="SeriesPackage"/> the datapoint belongs to.
        /// </summary>
        public SeriesPackage SeriesPackage { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="PinAnnotation"/>.
        /// </summary>
        public PinAnnotation Annotation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this datapoint is selected.
        /// Wenn die vertikale Linie an dieser Stelle hinzugefügt wird ist IsSelected = true.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set => Set(ref _isSelected, value);
        }
    }
}
