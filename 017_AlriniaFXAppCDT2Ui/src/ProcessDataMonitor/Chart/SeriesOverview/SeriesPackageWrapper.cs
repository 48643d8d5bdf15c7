using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart.SeriesOverview
{
    /// <summary>
    /// One row in the remove dialog of the process data monitor. Remove marks the series and is
    /// toggled by the command. Identifier and Name are read from the data object of the series.
    /// </summary>
    public class SeriesPackageWrapper : ViewModelBase
    {
        private bool _remove;

        public RelayCommand ToggleRemoveCommand { get; private set; }

        public SeriesPackageWrapper(SeriesPackage seriesPackage)
        {
            SeriesPackage = seriesPackage;
            ToggleRemoveCommand = new RelayCommand(ToggleRemove);
        }

        private void ToggleRemove()
        {
            Remove = !Remove;
        }

        public SeriesPackage SeriesPackage { get; }

        public bool Remove
        {
            get { return _remove; }
            set
            {
                if (value == _remove)
                {
                    return;
                }

                _remove = value;
                RaisePropertyChanged(nameof(Remove));
            }
        }

        public string Identifier
        {
            get { return SeriesPackage.DataSource.DataObject.Identifier; }
        }

        public string Name
        { 
            get { return SeriesPackage.DataSource.DataObject.Name; }
        }
    }
}
