/*
 * Code-behind for the long-term recording view: once loaded, it takes its
 * LongTermRecordingViewModel from DataContext and hands the chart grid to it. It then refits the
 * selected-objects grid columns now and on every change to the view model's Series collection.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main.Default
{
    /// <summary>
    /// Interaction logic for LongTermRecordingDefaultUserControl.xaml
    /// </summary>
    public partial class LongTermRecordingDefaultUserControl : DockDocumentControlBase
    {
        /// <summary>
        /// Set only in the Loaded handler; null before the control loads.
        /// </summary>
        private LongTermRecordingViewModel _viewModel;

        public LongTermRecordingDefaultUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns are refitted whenever series are added or removed so the grid width follows the
        /// new content.
        /// </summary>
        private void SeriesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SelectedDataObjectsGridView.BestFitColumns();
        }

        private void LongTermRecordingDefaultUserControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            // In the designer no view model exists, so loading stops here.
            if (ViewModelBase.IsInDesignModeStatic)
            {
                return;
            }

            // A DataContext of any other type fails loudly rather than leaving the chart
            // uninitialised.
            _viewModel = DataContext as LongTermRecordingViewModel;
            if (_viewModel == null)
            {
                throw new InvalidOperationException("No LongTermRecordingViewModel");
            }

            // Subscribed on each Loaded event, so the control loading again adds the handler
            // again.
            _viewModel.Series.CollectionChanged += SeriesOnCollectionChanged;
            _viewModel.InitChartGrid(ChartGrid);
            SelectedDataObjectsGridView.BestFitColumns();
        }
    }
}
