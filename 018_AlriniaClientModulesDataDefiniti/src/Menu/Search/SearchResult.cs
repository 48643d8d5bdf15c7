/*
 * Holds one menu search: its text, the items found so far, busy state and a cancel command.
 * SearchResultCount follows FoundItems through the collection-changed handler. The cancel command
 * cancels the token source given to the constructor, so any work observing that token can stop.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Threading;
using System.Windows.Input;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Search
{
    /// <summary>
    /// Displayed content when a menu search is performed.
    /// </summary>
    public class SearchResult : DisposableReactiveObject
    {
        private readonly CancellationTokenSource _cts;

        public SearchResult(string searchText, CancellationTokenSource cts)
        {
            _cts = cts;
            FoundItems = new ObservableCollection<SearchResultItem>();
            // The handler is attached before any item is added, so the count follows every change,
            // including clears.
            FoundItems.CollectionChanged += FoundItemsOnCollectionChanged;
            SearchText = searchText;
            ShowCancelButton = true;
            CancelButtonCommand = ReactiveCommand.Create(CancelSearch);
            CancelButtonTitle = SoftwareTexts.T_Cancel;
        }

        private void FoundItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Recomputed on each add, remove, replace or reset; for example, three adds give 3 and
            // a following clear gives 0.
            SearchResultCount = FoundItems.Count;
        }

        public ObservableCollection<SearchResultItem> FoundItems { get; }

        public string SearchText { get; }

        [Reactive]
        public bool IsExpanded { get; set; }

        [Reactive]
        public bool IsBusy { get; set; }

        [Reactive]
        public string BusyMessage { get; set; }

        [Reactive]
        public int SearchResultCount { get; set; }

        /// <summary>
        /// Indicates if the Search Service shall display a cancel button in the Result
        /// </summary>
        public bool ShowCancelButton { get; set; }

        public string CancelButtonTitle { get; set; }

        public ICommand CancelButtonCommand { get; }

        private void CancelSearch()
        {
            // Cancelling an already cancelled source has no further effect; cancelling a disposed
            // source throws.
            _cts.Cancel();
        }
    }
}
