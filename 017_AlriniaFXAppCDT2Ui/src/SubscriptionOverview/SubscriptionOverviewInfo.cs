/*
 * Wraps one subscribed data object for the overview list, keeping its subscription count and its
 * unrequested-response count as bindable properties.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.SubscriptionOverview
{
    public class SubscriptionOverviewInfo : ViewModelBase
    {
        private int _counter;
        private int _unrequestedProtocolCounter;

        public SubscriptionOverviewInfo(DataObjectRenlanix dataObject)
        {
            DataObject = dataObject;
        }

        public DataObjectRenlanix DataObject { get; }

        public int Counter
        {
            get => _counter;
            // Set raises PropertyChanged only when the value actually changes.
            set => Set(() => Counter, ref _counter, value);
        }

        public int UnrequestedProtocolCounter
        {
            get => _unrequestedProtocolCounter;
            set => Set(() => UnrequestedProtocolCounter, ref _unrequestedProtocolCounter, value);
        }
    }
}
