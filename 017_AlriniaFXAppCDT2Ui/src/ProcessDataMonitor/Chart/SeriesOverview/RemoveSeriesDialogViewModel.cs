using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart.SeriesOverview
{
    /// <summary>
    /// Holds the series offered for removal. The list starts empty and is filled by the caller.
    /// </summary>
    public class RemoveSeriesDialogViewModel : BaseEditorWindowViewModel
    {
        private readonly ObservableCollectionEx<SeriesPackageWrapper> _currentSeries;

        public RemoveSeriesDialogViewModel()
        {
            _currentSeries = new ObservableCollectionEx<SeriesPackageWrapper>();
        }
        public ObservableCollectionEx<SeriesPackageWrapper> CurrentSeries
        {
            get { return _currentSeries; }
        }
    }
}
