using System.Collections.Generic;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.ChartSelection
{
    /// <summary>
    /// Lets the user put an imported series into a new chart or into an existing chart of the
    /// same plot type.
    /// </summary>
    public class ChartSelectionDialogViewModel : BaseEditorWindowViewModel
    {
        private readonly SeriesWrapper _seriesWrapper;
        private ChartIdentifier _selectedChart;
        private bool _addToNewChart;

        /// <summary>
        /// Lists only the charts whose PlotType matches the new series, since a series can join
        /// only such charts.
        /// </summary>
        public ChartSelectionDialogViewModel(IReadOnlyList<ChartElementUserControl> chartElementUserControls, SeriesWrapper seriesWrapper)
        {
            _seriesWrapper = seriesWrapper;
            ExistingCharts = new ObservableCollectionEx<ChartIdentifier>();

            for (var i = 0; i < chartElementUserControls.Count; i++)
            {
                var chartElementUserControl = chartElementUserControls[i];
                if (chartElementUserControl.ViewModel.PlotType == seriesWrapper.DataSeries.PlotType)
                {
                    // The label uses the index in the full chart list, so shown numbers can have
                    // gaps, e.g. charts 0 and 2.
                    ExistingCharts.Add(new ChartIdentifier
                    {
                        UserControl = chartElementUserControl,
                        Name = GetDisplayedSeries(chartElementUserControl, i)
                    });
                }
            }

            // A new chart is the default. With exactly one matching chart it is preselected, so
            // switching needs no extra pick.
            AddToNewChart = true;

            if (ExistingCharts.Count == 1)
            {
                SelectedChart = ExistingCharts.First();
            }

            SaveCommand = new RelayCommand(Save, CanExecuteSaveCommand);
        }

        /// <summary>
        /// Joining an existing chart needs a selection and no series there already showing this
        /// data object.
        /// </summary>
        private bool CanExecuteSaveCommand()
        {
            if (AddToNewChart == false)
            {
                return SelectedChart?.UserControl?.ViewModel?.SeriesPackages != null &&
                       SelectedChart.UserControl.ViewModel.SeriesPackages.All(
                           x => x.SeriesWrapper?.DataSeries != null &&
                                _seriesWrapper?.DataSeries != null &&
                                x.SeriesWrapper.DataSeries.DataObjectId != _seriesWrapper.DataSeries.DataObjectId);
            }

            return true;
        }

        /// <summary>
        /// Produces, for example, "&lt;chart text&gt;: 1 (PRM_12, PZD_40)" for a chart showing those
        /// two data objects.
        /// </summary>
        private string GetDisplayedSeries(ChartElementUserControl chartElementUserControl, int index)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append($"{SoftwareTexts.T_LangzeitaufzeichnungNeu_Chart_4183}: {index} (");

            for (int i = 0; i < chartElementUserControl.ViewModel.SeriesPackages.Count; i++)
            {
                var item = chartElementUserControl.ViewModel.SeriesPackages[i];

                if (i > 0)
                {
                    stringBuilder.Append(", ");
                }
                stringBuilder.Append($"{item.SeriesWrapper.DataSeries.DataObjectId}");
            }

            stringBuilder.Append(")");
            return stringBuilder.ToString();
        }

        public ObservableCollectionEx<ChartIdentifier> ExistingCharts { get; }

        public ChartIdentifier SelectedChart
        {
            get => _selectedChart;
            set
            {
                if (value == _selectedChart)
                {
                    return;
                }

                _selectedChart = value;
                RaisePropertyChanged(nameof(SelectedChart));
            }
        }

        public bool AddToNewChart
        {
            get => _addToNewChart;
            set
            {
                if (value == _addToNewChart)
                {
                    return;
                }

                _addToNewChart = value;
                RaisePropertyChanged(nameof(AddToNewChart));
            }
        }
    }
}
