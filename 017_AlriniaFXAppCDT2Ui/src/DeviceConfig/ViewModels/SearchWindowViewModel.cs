/*
 * Backs a search window over a device's menu tree. The check boxes choose which parts of each item
 * are matched. The start command checks that at least one part is chosen, then runs the match on a
 * background thread. Each run becomes a new entry at the top of the result list, and entries stay
 * there until cleared. Choosing a found item passes it to the device configuration view model for
 * navigation. The scope flags are read when the background match starts, not when the command is
 * issued.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Search;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.Statistics.Events;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using static DynamicData.ListEx;
using static MoreLinq.Extensions.ForEachExtension;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    public class SearchWindowViewModel : BaseWindowViewModel
    {
        public string DisplayName { get; }
        /// <summary>
        /// Newest search first; each entry carries its own found items and busy state, and entries
        /// are removed only by ClearSearchResults.
        /// </summary>
        public ObservableCollection<SearchResult> SearchResults { get; }

        public string SearchText
        {
            get => _searchText;
            set => Set(ref _searchText, value);
        }

        public bool ShowSearchResults
        {
            get => _showSearchResults;
            set => Set(ref _showSearchResults, value);
        }

        public SearchResult SelectedSearchResult
        {
            get => _selectedSearchResult;
            set => Set(ref _selectedSearchResult, value);
        }

        public bool SearchInIds
        {
            get => _searchInIds;
            set => Set(ref _searchInIds, value);
        }

        public bool SearchInTexts
        {
            get => _searchInTexts;
            set => Set(ref _searchInTexts, value);
        }

        public bool SearchInValues
        {
            get => _searchInValues;
            set => Set(ref _searchInValues, value);
        }

        public bool SearchInHelpTexts
        {
            get => _searchInHelpTexts;
            set => Set(ref _searchInHelpTexts, value);
        }

        public bool SearchInValueLists
        {
            get => _searchInValueLists;
            set => Set(ref _searchInValueLists, value);
        }

        public bool MatchWholeWord
        {
            get => _matchWholeWord;
            set => Set(ref _matchWholeWord, value);
        }

        public bool MatchCase
        {
            get => _matchCase;
            set => Set(ref _matchCase, value);
        }

        public RelayCommand StartSearchCommand { get; }
        public RelayCommand ClearSearchTextCommand { get; }
        public RelayCommand ClearSearchResultsCommand { get; }
        public RelayCommand<MenuItem> NavigateToSearchResultCommand { get; }

        public SearchWindowViewModel(MenuItemFolder root, DeviceConfigViewModel deviceConfigViewModel)
        {
            _root = root;
            _deviceConfigViewModel = deviceConfigViewModel;

            DisplayName = _deviceConfigViewModel.DeviceDisplayName;
            // Start and clear-text are enabled only while SearchText is non-empty; the
            // clear-results lambda reads SearchResults only when it is evaluated, not while these
            // commands are being built.
            StartSearchCommand = new RelayCommand(StartSearch, () => !string.IsNullOrEmpty(SearchText));
            ClearSearchTextCommand = new RelayCommand(ClearSearchText, () => !string.IsNullOrEmpty(SearchText));
            ClearSearchResultsCommand = new RelayCommand(ClearSearchResults, () => SearchResults.Any());
            NavigateToSearchResultCommand = new RelayCommand<MenuItem>(NavigateToSearchResult);

            SearchResults = new ObservableCollection<SearchResult>();
            // A fresh window searches in texts and IDs; the other scopes and both match modes
            // start switched off.
            SearchInTexts = true;
            SearchInIds = true;
        }

        /// <summary>
        /// Public entry point that skips the scope check done by StartSearch, so a caller with
        /// every scope off still runs a search, with an empty option list. A null text is passed on
        /// untrimmed.
        /// </summary>
        public async Task StartSearchAsync(string searchText)
        {
            if (!string.IsNullOrEmpty(searchText))
            {
                searchText = searchText.Trim();
            }

            // The source is handed to the new result entry, which keeps it with this run; its
            // token goes to the background match below.
            var cancellationTokenSource = new CancellationTokenSource();
            var newSearchResult = new SearchResult(searchText, cancellationTokenSource)
            {
                IsBusy = true,
                IsExpanded = true,
                BusyMessage = SoftwareTexts.T_SearchWindowViewModel_SearchForTextPending.Replace("$SEARCH_TEXT$", searchText)
            };

            // Collapses older entries so that only the new entry is expanded.
            if (SearchResults.Any())
            {
                SearchResults.ForEach(x => x.IsExpanded = false);
            }

            // Index 0 keeps the newest search at the top of the list.
            SearchResults.Insert(0, newSearchResult);

            try
            {
                // The statistics event is sent only after the match completes, carrying the number
                // of items found.
                await SearchRecursiveInItems(_root, newSearchResult, searchText, cancellationTokenSource.Token);
                AlriniaStatisticsLogger.SendEvent(new SearchInActuatorMenuEvent(searchText, newSearchResult.FoundItems.Count));
            }
            catch (TaskCanceledException)
            {
                // do nothing
            }

            // Reached after success or after cancellation, so the entry stops showing as busy in
            // both cases.
            newSearchResult.IsBusy = false;
        }

        private void NavigateToSearchResult(MenuItem selectedItem)
        {
            _deviceConfigViewModel.NavigateToMenuItem(selectedItem);
        }

        private void ClearSearchResults()
        {
            SearchResults.Clear();
        }

        /// <summary>
        /// async void because it is bound to a RelayCommand. MatchCase and MatchWholeWord do not
        /// count as a scope, so with only those set the user gets an error and no search runs.
        /// </summary>
        private async void StartSearch()
        {
            if (!SearchInValues && !SearchInIds && !SearchInTexts && !SearchInHelpTexts && !SearchInValueLists)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_SearchWindow_NoSearchScopeSelected);
                return;
            }

            await StartSearchAsync(SearchText);
        }

        private void ClearSearchText()
        {
            SearchText = string.Empty;
        }

        /// <summary>
        /// The match runs on the thread pool, and the await resumes on the caller's context, so
        /// FoundItems is appended to only after the background work ends. If the token is already
        /// cancelled when Task.Run is called, the awaited task throws TaskCanceledException, which
        /// StartSearchAsync catches.
        /// </summary>
        private async Task SearchRecursiveInItems(MenuItemFolder menuItem, SearchResult searchResult, string searchText, CancellationToken cts)
        {
            List<SearchResultItem> result = null;
            await Task.Run(() =>
            {
                result = menuItem.GetAllMatches(searchText, GetSearchOptions());
            }, cts);

            searchResult.FoundItems.AddRange(result);
        }

        /// <summary>
        /// Translates the check boxes into options, and IDs map to two options. Example:
        /// SearchInIds plus MatchCase gives SearchInDataObjectKey, SearchInDataObjectDisplayIds,
        /// MatchCase.
        /// </summary>
        private List<SearchOption> GetSearchOptions()
        {
            var searchOptions = new List<SearchOption>();

            if (SearchInIds)
            {
                searchOptions.Add(SearchOption.SearchInDataObjectKey);
                searchOptions.Add(SearchOption.SearchInDataObjectDisplayIds);
            }

            if (SearchInValues)
            {
                searchOptions.Add(SearchOption.SearchInDisplayValues);
            }

            if (SearchInTexts)
            {
                searchOptions.Add(SearchOption.SearchInDisplayTexts);
            }

            if (SearchInHelpTexts)
            {
                searchOptions.Add(SearchOption.SearchInDisplayHelpTexts);
            }

            if (SearchInValueLists)
            {
                searchOptions.Add(SearchOption.SearchInValueList);
            }

            if (MatchCase)
            {
                searchOptions.Add(SearchOption.MatchCase);
            }

            if (MatchWholeWord)
            {
                searchOptions.Add(SearchOption.MatchWholeWord);
            }

            return searchOptions;
        }

        /// <summary>
        /// Splits lookup into pieces for highlighting and marks each piece equal to the search
        /// text, ignoring case. The capture group keeps matches in the split output: lookup "Open
        /// limit" with "limit" gives "Open ", "limit", "". The empty piece is dropped, leaving
        /// "Open " unmarked and "limit" marked.
        /// </summary>
        private List<ColoredSearchResult> GetColoredSearchResult(string originalSearchText, string lookup)
        {
            var result = new List<ColoredSearchResult>();

            string[] split;
            try
            {
                split = Regex.Split(lookup, "(" + originalSearchText + ")", RegexOptions.IgnoreCase);
            }
            catch // reverting to backup
            {
                // Used when the search text is not a valid pattern, such as "a(". This path splits
                // on each character of the lowercased text, then rebuilds the list with the text
                // between pieces, and also at either end when lookup starts or ends with it.
                // Example: "xa(y" gives "x", "a(", "y".
                split = lookup.Split(originalSearchText.ToLower().ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (split.Any())
                {
                    var newSplitResult = new List<string>();

                    if (lookup.ToLower().StartsWith(originalSearchText.ToLower()))
                    {
                        newSplitResult.Add(originalSearchText);
                    }

                    for (int i = 0; i < split.Length; i++)
                    {
                        string valueToAdd = split[i];
                        newSplitResult.Add(valueToAdd);

                        // No search text is added after the last piece; a trailing one comes only
                        // from the EndsWith check.
                        if (i < split.Length - 1)
                        {
                            newSplitResult.Add(originalSearchText);
                        }
                    }

                    if (lookup.ToLower().EndsWith(originalSearchText.ToLower()))
                    {
                        newSplitResult.Add(originalSearchText);
                    }

                    split = newSplitResult.ToArray();
                }
            }

            foreach (var item in split)
            {
                // Regex.Split yields empty strings at the ends when lookup starts or ends with a
                // match; these are skipped.
                if (string.IsNullOrEmpty(item))
                {
                    continue;
                }

                result.Add(new ColoredSearchResult
                {
                    Text = item,
                    IsMatch = string.Equals(item, originalSearchText, StringComparison.OrdinalIgnoreCase)
                });
            }

            return result;
        }

        private readonly MenuItemFolder _root;
        private readonly DeviceConfigViewModel _deviceConfigViewModel;
        private string _searchText;
        private bool _showSearchResults;
        private SearchResult _selectedSearchResult;
        private bool _searchInIds;
        private bool _searchInTexts;
        private bool _searchInValues;
        private bool _searchInValueLists;
        private bool _searchInHelpTexts;
        private bool _matchWholeWord;
        private bool _matchCase;
    }
}
