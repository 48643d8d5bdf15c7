/*
 * The view model for the journal panel. It holds the merged, newest-first list of entries and the
 * per-type counts and visibility flags. Every change to Items recounts the errors, warnings and
 * infos. When ScrollIntoView is on, each change also selects the first item, which is the newest.
 * Other JournalItems collections can be registered so that entries added to them later are copied
 * into this list. DisposeView tells the view to detach its handlers.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.FX.App.CDT2.Ui.Common.DockLayout;
using DynamicData;
using GalaSoft.MvvmLight.CommandWpf;
using SciChart.Core.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;

namespace Alrinia.FX.App.CDT2.Ui.Journal {
    public class JournalViewModel : PanelViewModel
    {
        public event EventHandler DisposeView;
        public RelayCommand ClearJournalCommand { get; }
        public event EventHandler<JournalItem> ItemDoubleClicked;

        public override string TargetName { get; set; } = "LayoutHostBottom";

        public JournalItems Items { get; } = new JournalItems();

        public JournalViewModel() : base()
        {
            DisplayName = SoftwareTexts.T_Journal_Journal_59;
            // Closing the panel only hides it, so the journal and its entries stay alive.
            OnlyHideOnRequestClose = true;
            ClearJournalCommand = new RelayCommand(ClearJournal, false);
            Items.CollectionChanged += MessagesOnCollectionChanged;
            ScrollIntoView = true;

            // All three types start visible, which gives the view an OR filter over all three type
            // texts.
            ShowErrors = true;
            ShowWarnings = true;
            ShowInfos = true;
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            // The view is told to detach before this view model stops listening to its own list.
            InvokeDisposeView();
            Items.CollectionChanged -= MessagesOnCollectionChanged;
        }

        private void MessagesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
#pragma warning disable HAA0603
            // All three counts are recomputed in full on every change. For example, entries
            // [Error, Info, Info] give ErrorsCount 1, WarningsCount 0 and InfosCount 2.
            ErrorsCount = Items.Count(x => x.MessageType == MessageType.Error);
            WarningsCount = Items.Count(x => x.MessageType == MessageType.Warning);
            InfosCount = Items.Count(x => x.MessageType == MessageType.Info);
#pragma warning restore HAA0603

            if (ScrollIntoView) {
                // Because new entries are inserted at index 0, this selects the newest one. After
                // Clear it becomes null.
                SelectedMessage = Items.FirstOrDefault();
            }
        }

        public void RegisterJournalItems(JournalItems journalItems) {
            // Entries already in the source are copied once, and later additions arrive through
            // the CollectionChanged handler. Removals and clears in the source are not copied.
            Items.AddRange(journalItems);
            journalItems.CollectionChanged += RegisteredJournalItemsOnCollectionChanged;
        }

        public void UnregisterJournalItems(JournalItems journalItems) {
            // Entries that were already copied stay in this journal.
            journalItems.CollectionChanged -= RegisteredJournalItemsOnCollectionChanged;
        }

        private void RegisteredJournalItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            // NewItems is null for a reset, and then nothing is copied. Each forwarded entry goes
            // to the top and triggers a recount.
            e.NewItems?.Cast<JournalItem>().ForEachDo(x => Items.Add(x));
        }

        public void ClearJournal()
        {
            // Clearing raises a reset, which sets all counts to zero and clears the selection.
            Items.Clear();
        }

        public JournalItem SelectedMessage { get => GetProperty(() => SelectedMessage); set => SetProperty(() => SelectedMessage, value); }

        public bool ScrollIntoView { get => GetProperty(() => ScrollIntoView); set => SetProperty(() => ScrollIntoView, value); }

        public bool ShowErrors { get => GetProperty(() => ShowErrors); set => SetProperty(() => ShowErrors, value); }

        public bool ShowWarnings { get => GetProperty(() => ShowWarnings); set => SetProperty(() => ShowWarnings, value); }

        public bool ShowInfos { get => GetProperty(() => ShowInfos); set => SetProperty(() => ShowInfos, value); }

        public int InfosCount { get => GetProperty(() => InfosCount); set => SetProperty(() => InfosCount, value); }

        public int WarningsCount { get => GetProperty(() => WarningsCount); set => SetProperty(() => WarningsCount, value); }

        public int ErrorsCount { get => GetProperty(() => ErrorsCount); set => SetProperty(() => ErrorsCount, value); }

        protected virtual void InvokeDisposeView()
        {
            DisposeView?.Invoke(this, EventArgs.Empty);
        }

        public void InvokeDoubleClick(JournalItem row)
        {
            // The row may be null when the double-clicked grid row was not a JournalItem.
            ItemDoubleClicked?.Invoke(this, row);
        }
    }
}
