using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;

namespace Alrinia.FX.App.CDT2.Ui.Device.Views
{
    /// <summary>
    /// Interaction logic for SelectDeviceFilesWindow.xaml
    /// </summary>
    public partial class SelectDeviceFilesWindow : CDT2WindowBase
    {
        private bool _syncingCharts;

        public SelectDeviceFilesWindow()
        {
            InitializeComponent();

            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing first keeps the buttons from being hidden again if Loaded fires a
            // second time.
            Loaded -= OnLoaded;
            // Done on load rather than in the constructor, since the native window handle is
            // needed first.
            WindowHelper.HideMinimizeAndMaximizeButtons(this);

            // The chart list shows the view model's checked charts, also after "Select all" changes them.
            var viewModel = (SelectDeviceFilesViewModel)DataContext;
            ShowCheckedCharts(viewModel);
            viewModel.PropertyChanged += (_, args) =>
            {
                if (!_syncingCharts && args.PropertyName == nameof(SelectDeviceFilesViewModel.CheckedChartFilesObjectList)) ShowCheckedCharts(viewModel);
            };
        }

        private void ShowCheckedCharts(SelectDeviceFilesViewModel viewModel)
        {
            _syncingCharts = true;
            ChartList.UnselectAll();
            foreach (var chart in viewModel.CheckedChartFilesObjectList ?? new List<object>()) ChartList.SelectedItems.Add(chart);
            _syncingCharts = false;
        }

        /// <summary>
        /// Hands the selected charts to the view model, which CloseOK reads; an empty selection is null, as the view model stores it.
        /// </summary>
        private void OnChartSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_syncingCharts) return;
            _syncingCharts = true;
            ((SelectDeviceFilesViewModel)DataContext).CheckedChartFilesObjectList = ChartList.SelectedItems.Count == 0 ? null : ChartList.SelectedItems.Cast<object>().ToList();
            _syncingCharts = false;
        }
    }
}
