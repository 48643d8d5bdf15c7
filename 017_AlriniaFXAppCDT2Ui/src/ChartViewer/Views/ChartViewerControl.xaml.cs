using System.Windows;
using Alrinia.FX.App.CDT2.Ui.ChartViewer.Models;
using Alrinia.FX.App.CDT2.Ui.ChartViewer.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.Views
{
    /// <summary>
    /// View of the chart viewer panel: the tree of opened chart files with the details of the
    /// selected node, and the chart of the selected chart file.
    /// </summary>
    public partial class ChartViewerControl : DockDocumentControlBase
    {
        public ChartViewerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selecting a chart file replaces the shown chart by a new chart view for that file; other
        /// nodes leave the shown chart as it is.
        /// </summary>
        private void TreeViewOnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (!(DataContext is ChartViewerViewModel viewModel) || !(e.NewValue is TreeViewItemChartFile chartFileItem))
            {
                return;
            }

            viewModel.RemoveOverallChartView(ChartHost.Content as OverallChartControl);
            ChartHost.Content = null;

            if (viewModel.CreateOverallChartView(chartFileItem.UiChartFile, out var chartControl))
            {
                ChartHost.Content = chartControl;
                viewModel.ChartsVisible = true;
            }
        }
    }
}
