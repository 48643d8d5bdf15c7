/*
 * Holds the busy flag and busy message for a chart's busy overlay through the IBusy contract. Each
 * setter returns early when the value is unchanged, and otherwise stores the value and raises
 * PropertyChanged, so bound views are notified only of real changes.
 */
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main
{
    public class ChartBusyViewModel : ViewModelBase, IBusy
    {
        private bool _isBusy;

        private string _busyMessage;

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (value == _isBusy)
                {
                    return;
                }

                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        public string BusyMessage
        {
            get => _busyMessage;
            set
            {
                if (value == _busyMessage)
                {
                    return;
                }

                _busyMessage = value;
                RaisePropertyChanged(() => BusyMessage);
            }
        }
    }
}
