/*
 * Shows the data objects that currently have subscriptions on one device and keeps that list in
 * step with the subscription manager. The constructor attaches to the manager's change and
 * unrequested-response events and then fills the list from items whose count is above zero. Both
 * handlers queue their work on the dispatcher captured at construction, and UpdateSubscriptions
 * adds, updates or removes entries there while keeping the list sorted by type, then object id
 * number. The collection's change event keeps SubscriptionCount equal to the list size. Dispose
 * detaches every handler and empties the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows;
using System.Windows.Threading;

namespace Alrinia.FX.App.CDT2.Ui.SubscriptionOverview
{
    public class SubscriptionOverviewViewModel : ViewModelBase
    {
        private int _subscriptionCount;
        public RelayCommand<SubscriptionOverviewInfo> RemoveFromSubscriptionCommand { get; }
        public ObservableCollectionEx<SubscriptionOverviewInfo> SubscribedDataObjects { get; }
        public PhysicalDeviceViewModel PhysicalDeviceViewModel { get; }
        private readonly Dispatcher _dispatcher;
        private readonly RenlanixService _renlanixService;

        public SubscriptionOverviewViewModel(PhysicalDeviceViewModel physicalDeviceViewModel)
        {
            PhysicalDeviceViewModel = physicalDeviceViewModel;
            // Captured from the constructing thread, so the queued event work runs on whichever
            // thread built this view model.
            _dispatcher = Dispatcher.CurrentDispatcher;
            _renlanixService = PhysicalDeviceViewModel.RenlanixService;
            _renlanixService.DataObjectAboManager.ChangedEvent += DataObjectAboManagerOnChangedEvent;
            _renlanixService.DataObjectAboManager.UnrequestedResponseChangedEvent += DataObjectAboManagerOnUnrequestedResponseChangedEvent;
            RemoveFromSubscriptionCommand = new RelayCommand<SubscriptionOverviewInfo>(RemoveFromSubscription, o => PhysicalDeviceViewModel.IsConnected);
            SubscribedDataObjects = new ObservableCollectionEx<SubscriptionOverviewInfo>();
            // Attached before InitSubscriptions so the initial fill already updates
            // SubscriptionCount.
            SubscribedDataObjects.CollectionChanged += SubscribedDataObjectsOnCollectionChanged;
            InitSubscriptions();
        }

        private void SubscribedDataObjectsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SubscriptionCount = SubscribedDataObjects.Count;
        }

        private void DataObjectAboManagerOnUnrequestedResponseChangedEvent(object sender, DataObjectAboEventArgs e)
        {
            _dispatcher.BeginInvoke(new Action(() =>
            {
                // SingleOrDefault throws if two entries share an ID. Unknown IDs are ignored, and
                // their count is picked up later from UnrequestedResponses when the entry is
                // created.
                var subscriptionOverviewInfo = SubscribedDataObjects.SingleOrDefault(x => x.DataObject.ID == e.Identifier);
                if (subscriptionOverviewInfo != null)
                {
                    subscriptionOverviewInfo.UnrequestedProtocolCounter = e.NewCount;
                }
            }));
        }

        private void InitSubscriptions()
        {
            // Items with a count of zero are skipped, so only active subscriptions are listed.
            var subscribedDataObjects = _renlanixService.DataObjectAboManager.Items.Where(x => x.Value > 0).ToList();
            var subscriptionOverviewInfos = new List<SubscriptionOverviewInfo>();
            foreach (var keyValuePair in subscribedDataObjects)
            {
                var subscriptionOverviewInfo = CreateSubscriptionOverviewInfo(keyValuePair.Key, keyValuePair.Value);
                if (subscriptionOverviewInfo != null)
                {
                    subscriptionOverviewInfos.Add(subscriptionOverviewInfo);
                }
            }

            // The whole list is replaced in one call, sorted by DataObjectType first and
            // ObjectIdNumber second.
            SubscribedDataObjects.ClearAndAddRange(subscriptionOverviewInfos.OrderBy(x => x.DataObject.DataObjectType).ThenBy(x => x.DataObject.ObjectIdNumber));
        }

        private SubscriptionOverviewInfo CreateSubscriptionOverviewInfo(string key, int value)
        {
            // Returning null here makes both callers skip the item instead of querying a disposed
            // repository.
            if (_renlanixService.DataDefinitionServiceRenlanix.IsDisposed)
            {
                return null;
            }

            var dataObject = _renlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(key);
            if (dataObject == null)
            {
                return null;
            }
            // This flag is set for each listed object and is cleared again in UpdateSubscriptions
            // when the count drops to zero.
            dataObject.MonitoringActive = true;

            var subscriptionOverviewInfo = new SubscriptionOverviewInfo(dataObject) { Counter = value };
            // Seeds the counter with responses that were counted before this entry existed.
            if (_renlanixService.DataObjectAboManager.UnrequestedResponses.TryGetValue(subscriptionOverviewInfo.DataObject.ID, out var unrequestedResponseCounter))
            {
                subscriptionOverviewInfo.UnrequestedProtocolCounter = unrequestedResponseCounter;
            }
            return subscriptionOverviewInfo;
        }

        public int SubscriptionCount
        {
            get => _subscriptionCount;
            private set => Set(() => SubscriptionCount, ref _subscriptionCount, value);
        }

        private void UpdateSubscriptions(DataObjectAboEventArgs e)
        {
            var subscriptionOverviewInfo = SubscribedDataObjects.SingleOrDefault(x => x.DataObject.ID == e.Identifier);
            // There are three cases: a count of zero removes the entry, an unlisted ID gets a new
            // entry, and an existing entry only has its Counter updated.
            if (e.NewCount == 0)
            {
                if (subscriptionOverviewInfo == null)
                {
                    return;
                }

                subscriptionOverviewInfo.DataObject.MonitoringActive = false;
                subscriptionOverviewInfo.UnrequestedProtocolCounter = 0;
                SubscribedDataObjects.Remove(subscriptionOverviewInfo);
            }
            else if ((e.OldCount == 0 && e.NewCount == 1 && subscriptionOverviewInfo == null) || subscriptionOverviewInfo == null)
            {
                // The condition above reduces to the entry being null, so any nonzero count for an
                // unlisted ID adds it, for example OldCount 2 with NewCount 3.
                var overviewInfo = CreateSubscriptionOverviewInfo(e.Identifier, e.NewCount);
                if (overviewInfo != null)
                {
                    // Copies the current items plus the new one and re-sorts them, instead of
                    // inserting at the correct position.
                    var list = new List<SubscriptionOverviewInfo>(SubscribedDataObjects) { overviewInfo };
                    SubscribedDataObjects.ClearAndAddRange(list.OrderBy(x => x.DataObject.DataObjectType).ThenBy(x => x.DataObject.ObjectIdNumber));
                }
            }
            else
            {
                subscriptionOverviewInfo.Counter = e.NewCount;
            }
        }

        private void DataObjectAboManagerOnChangedEvent(object sender, DataObjectAboEventArgs e)
        {
            // BeginInvoke returns at once, so the manager is not blocked, and the updates run in
            // queue order on the dispatcher thread.
            _dispatcher.BeginInvoke(new Action(() =>
            {
                UpdateSubscriptions(e);
            }));
        }

        private async void RemoveFromSubscription(SubscriptionOverviewInfo subscriptionOverviewInfo)
        {
            // Modal confirmation whose default button is Cancel. Any answer other than OK aborts
            // the removal.
            var messageBoxResult = Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox.MessageBoxEx.Show(Application.Current.MainWindow,
                SoftwareTexts.T_SubscriptionOverviewViewModel_Hint, SoftwareTexts.T_Warning,
                MessageBoxButton.OKCancel, MessageBoxImage.Exclamation, MessageBoxResult.Cancel);

            if (messageBoxResult != MessageBoxResult.OK)
            {
                return;
            }

            // Copied first because queued change events may update Counter while the writes below
            // are awaited.
            var subscriptionCounter = subscriptionOverviewInfo.Counter;
            for (var i = 0; i < subscriptionCounter; i++)
            {
                // Sends one monitoring-off write per counted subscription, in sequence. With a
                // Counter of 3, three writes go out, one after another.
                await _renlanixService.WriteMonitoringAsync(subscriptionOverviewInfo.DataObject.ID, false);
            }

            // Unlike the zero-count path in UpdateSubscriptions, this removal does not reset
            // MonitoringActive or UnrequestedProtocolCounter.
            SubscribedDataObjects.Remove(subscriptionOverviewInfo);
        }

        public void Dispose()
        {
            _renlanixService.DataObjectAboManager.ChangedEvent -= DataObjectAboManagerOnChangedEvent;
            _renlanixService.DataObjectAboManager.UnrequestedResponseChangedEvent -= DataObjectAboManagerOnUnrequestedResponseChangedEvent;
            // Cleared while the handler is still attached, so SubscriptionCount falls to zero.
            SubscribedDataObjects.Clear();
            SubscribedDataObjects.CollectionChanged -= SubscribedDataObjectsOnCollectionChanged;
        }
    }
}
