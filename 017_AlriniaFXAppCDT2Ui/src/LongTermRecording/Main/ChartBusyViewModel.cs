/*
 * Holds the busy flag and message for a chart's busy layer through the IBusy contract, raising a
 * property change only when a value really differs, so bindings refresh once per actual change.
 */
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    public class ChartBusyViewModel : ViewModelBase, IBusy
    {
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                // Equal values return early; the message compares strings by value, so assigning
                // the same text again raises nothing.
                if (value == _isBusy)
                {
                    return;
                }

                _isBusy = value;
                RaisePropertyChanged();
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
                RaisePropertyChanged();
            }
        }

        private bool _isBusy;
        private string _busyMessage;
    }
}
