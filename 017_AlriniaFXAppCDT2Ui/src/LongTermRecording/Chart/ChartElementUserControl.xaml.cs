/*
 * Code-behind that connects a chart element view to its view model. Setting ViewModel also sets it
 * as the DataContext, so bindings and this class's event handlers use the same object. When the
 * XAML controls load, their handlers give the main surface, overview surface, selection modifier
 * and scrollbar to the view model. ViewModel must be assigned before any of these Loaded events
 * fire. A Shift+left click on the main chart adds a marker at the clicked time.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using GalaSoft.MvvmLight.Ioc;
using GongSolutions.Wpf.DragDrop;
using SciChart.Charting;
using SciChart.Charting.HistoryManagers;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Axes;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
    public partial class ChartElementUserControl : UserControl
    {
        public ChartElementUserControl()
        {
            InitializeComponent();

            // Registration runs once. OnLoaded unsubscribes itself, so a later reload does not
            // reassign View.
            Loaded += OnLoaded;

            // Gives the main chart a zoom history manager that records its zoom changes.
            MainChart.ZoomHistoryManager = new ZoomHistoryManager();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            Loaded -= OnLoaded;
            ViewModel.View = this;
        }

        private ChartElementViewModel _viewModel;
        public ChartElementViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                DataContext = _viewModel;
            }
        }

        public RowDefinition GridSplitterRowDefinition { get; set; }
        public RowDefinition ChartRowDefinition { get; set; }
        public GridSplitter GridSplitter { get; set; }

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
            if (!KeyboardHelper.IsShiftPressed())
                return;

            // The position is taken relative to the grid lines panel, which is the plot area, so
            // it uses the same coordinates the series hit test expects.
            var mousePosition = e.GetPosition(MainChart.GridLinesPanel as UIElement);

            // Without any series there is nothing to hit-test, so the click is ignored.
            if (!MainChart.RenderableSeries.Any())
                return;

            // Only the first renderable series is tested, so its X value decides where the marker
            // goes.
            var hitTestInfo = MainChart.RenderableSeries[0].HitTestProvider.HitTest(mousePosition, true);

            if (hitTestInfo.XValue != null)
            {
                // The cast expects the first series to have DateTime X values.
                var xValue = (DateTime)hitTestInfo.XValue;
                ViewModel.AddMarker(xValue);
            }
        }
    }
}
