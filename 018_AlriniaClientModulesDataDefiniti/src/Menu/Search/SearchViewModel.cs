/*
 * Drives a menu search. Text input and option flags are bindable properties, and the commands are
 * enabled only while the search text is non-blank or while results exist. Each search inserts a
 * new busy SearchResult at the top of the list and collapses the older ones. It then runs the root
 * folder's GetAllMatches on a thread-pool task, using options built from the flags, and adds the
 * found items to that result. Navigation asks the menu view model to select the item as content,
 * falling back to selecting it as a folder.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using DynamicData;
using MoreLinq.Extensions;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;
using ReactiveUI.Fody.Helpers;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Search
{
	public class SearchViewModel : DisposableReactiveObject
	{
		#region Properties

		private readonly MenuViewModel _menuViewModel;

		[Reactive] public string SearchText { get; set; }
		[Reactive] public bool ShowSearchResults { get; set; }
		[Reactive] public SearchResult SelectedSearchResult { get; set; }
		[Reactive] public bool SearchInObjectIds { get; set; }
		[Reactive] public bool SearchInDesignation { get; set; }
		[Reactive] public bool SearchInDescription { get; set; }
		[Reactive] public bool MatchWholeWord { get; set; }
		[Reactive] public bool MatchCase { get; set; }

		#endregion

		public SearchViewModel(MenuViewModel menuViewModel)
		{
			_menuViewModel = menuViewModel;
			SearchResults = new ObservableCollection<SearchResult>();

			// Default search scope is ids and designations; description, case and whole-word
			// matching start off.
			SearchInDesignation = true;
			SearchInObjectIds = true;

			var searchResultsEnteredObservable = this.WhenAnyValue(x => x.SearchText).Select(x => !string.IsNullOrWhiteSpace(x));
			StartSearchCommand = ReactiveCommand.Create(StartSearch, searchResultsEnteredObservable);
			ClearSearchTextCommand = ReactiveCommand.Create(ClearSearchText, searchResultsEnteredObservable);
			// Enables clearing only while the collection holds at least one result.
			var searchResultsAvailableObservable = SearchResults.WhenAnyValue(x => x.Count).Select(x => SearchResults.Count != 0);
			ClearSearchResultsCommand = ReactiveCommand.Create(ClearSearchResults, searchResultsAvailableObservable);
			NavigateToSearchResultCommand = ReactiveCommand.Create<MenuItem, Unit>(NavigateToSearchResult);
		}

		#region Commands

		public ReactiveCommand<RxVoid, RxVoid> StartSearchCommand { get; }
		public ReactiveCommand<RxVoid, RxVoid> ClearSearchTextCommand { get; }
		public ReactiveCommand<RxVoid, RxVoid> ClearSearchResultsCommand { get; }
		public ReactiveCommand<MenuItem, Unit> NavigateToSearchResultCommand { get; }

		#endregion

		#region Observable collections

		public ObservableCollection<SearchResult> SearchResults { get; }

		#endregion

		/// <summary>
		/// A fresh CancellationTokenSource is created per search and passed to the result. A
		/// TaskCanceledException from the search is swallowed, so a cancelled search still ends
		/// with a result that is no longer busy.
		/// </summary>
		public async Task StartSearchAsync(string searchText)
		{
			var source = new CancellationTokenSource();
			// The $SEARCH_TEXT$ placeholder in the pending message is replaced by the search text.
			var searchResult = new SearchResult(searchText, source) { IsBusy = true, IsExpanded = true, BusyMessage = SoftwareTexts.T_SearchWindowViewModel_SearchForTextPending.Replace("$SEARCH_TEXT$", searchText) };

			// Collapse all former search results
			if (SearchResults.Any())
				SearchResults.ForEach(x => x.IsExpanded = false);

			// Inserting at index 0 keeps the newest search first.
			SearchResults.Insert(0, searchResult);

			try
			{
				await SearchRecursiveInItems(searchResult, searchText, source.Token);
			}
			catch (TaskCanceledException)
			{
				// Search cancelled
			}

			// Reached after success or cancellation; any other exception propagates and leaves the
			// result busy.
			searchResult.IsBusy = false;
		}

		private Unit NavigateToSearchResult(MenuItem selectedItem)
		{
			// Ask menu view model to navigate to the desired DataObject
			var wasFound = _menuViewModel.SelectContentItem(selectedItem);
			// Content selection is tried first; folder selection happens only when that reports
			// the item was not found.
			if (!wasFound)
				_menuViewModel.SelectFolderItem(selectedItem);

			return Unit.Default;
		}

		private void ClearSearchResults()
		{
			SearchResults.Clear();
		}

		/// <summary>
		/// async void because the command takes a synchronous action; the command completes before
		/// the search does.
		/// </summary>
		private async void StartSearch()
		{
			await StartSearchAsync(SearchText);
		}

		private void ClearSearchText()
		{
			SearchText = string.Empty;
		}

		/// <summary>
		/// SearchInTextIds, SearchInValues and SearchInValueLists are never added here, so
		/// GetMatches reports those texts as non-matching fragments and skips value lists.
		/// </summary>
		private List<SearchOption> GetSearchOptions()
		{
			var result = new List<SearchOption>();
			if (SearchInObjectIds)
				result.Add(SearchOption.SearchInObjectIds);

			if (SearchInDesignation)
				result.Add(SearchOption.SearchInDesignation);

			if (SearchInDescription)
				result.Add(SearchOption.SearchInDescription);

			if (MatchCase)
				result.Add(SearchOption.MatchCase);

			if (MatchWholeWord)
				result.Add(SearchOption.MatchWholeWord);

			return result;
		}

		private async Task SearchRecursiveInItems(SearchResult searchResult, string searchText, CancellationToken cts)
		{
			List<SearchResultItem> result = null;
			// The match collection runs on the thread pool; found items are added to the result
			// only after that task completes.
			await Task.Run(() => { result = _menuViewModel.RootFolder.GetAllMatches(searchText, GetSearchOptions()); }, cts);
			searchResult.FoundItems.AddRange(result);
		}
	}
}
