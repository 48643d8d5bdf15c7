/*
 * A base menu entry that holds an id, a text id, an optional rule and a product type. It mirrors
 * its visible, selected, expanded, highlighted, id-shown, name and description state both as
 * change-notifying properties and as BehaviorSubjectEx streams, which a setter feeds only when
 * RaiseAndSetIfChanged reports a change. Visibility combines three things: the rule result (true
 * when there is no rule), the always-hidden flag and ParentVisible. UpdateIsVisible re-executes
 * the rule and recomputes visibility, and ActivateAutomaticUpdate repeats that on the main-thread
 * scheduler whenever the rule result changes later. UpdateTexts fetches localized texts, and
 * GetMatches splits those texts into matching and non-matching fragments for the search.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Search;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using DynamicData;
using MoreLinq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems
{
	public abstract class MenuItem : DisposableNotifyObject
	{
		#region Fields
		
		/// <summary>
		/// Ancestor folders, nearest first; filled on the first read of Hierarchy and kept
		/// afterwards.
		/// </summary>
		private IList<MenuItemFolder> _hierachy;

		private bool _isVisible;
		private string _displayName;
		private string _displayDescription;
		private string _displayValue;
		private bool _showId;
		private bool _isExpanded;
		/// <summary>
		/// Nullable selection state; the constructor sets it to false, so it is only null before
		/// construction finishes.
		/// </summary>
		private bool? _isSelected;
		private bool _isHighlighted;
		private bool _isFocused;
		private string _hierarchyAsString;
		
		#endregion

		/// <summary>
		/// A null id throws, but textId and rule may be null; a null rule counts as fulfilled.
		/// Setting ParentVisible to true means visibility depends only on the rule and the hidden
		/// flag until someone clears it.
		/// </summary>
		protected MenuItem(string id, string textId, Rule rule, ProductType productType)
		{
			Id = id ?? throw new ArgumentNullException(nameof(id));
			TextId = textId;
			Rule = rule;
			ProductType = productType;

			IsSelected = false;
			ParentVisible = true;
		}

		#region Obs

		public BehaviorSubjectEx<bool> IsHighlightedObs { get; } = new BehaviorSubjectEx<bool>(false);
		/// <summary>
		/// Created without an initial value, unlike its siblings; the constructor's IsSelected =
		/// false changes the field from null and so pushes the first value.
		/// </summary>
		public BehaviorSubjectEx<bool?> IsSelectedObs { get; } = new BehaviorSubjectEx<bool?>();
		public BehaviorSubjectEx<bool> IsExpandedObs { get; } = new BehaviorSubjectEx<bool>(false);

		public BehaviorSubjectEx<bool> ShowIdObs { get; } = new BehaviorSubjectEx<bool>(false);
		public BehaviorSubjectEx<string> DisplayDescriptionObs { get; } = new BehaviorSubjectEx<string>();
		public BehaviorSubjectEx<string> DisplayNameObs { get; } = new BehaviorSubjectEx<string>();
		/// <summary>
		/// Starts false and receives a value only when IsVisible actually changes, so an item that
		/// stays invisible never emits here.
		/// </summary>
		public BehaviorSubjectEx<bool> IsVisibleObs { get; } = new BehaviorSubjectEx<bool>(false);

		#endregion

		#region Automatic update

		/// <summary>
		/// Holds the rule subscription plus whatever subclasses add; each activation replaces it
		/// with a fresh instance.
		/// </summary>
		protected CompositeDisposable _automaticUpdateComposible;

		public void ActivateAutomaticUpdate()
		{
			// Disposing the previous composite first keeps repeated activations from stacking
			// subscriptions.
			_automaticUpdateComposible?.Dispose();

			_automaticUpdateComposible = new CompositeDisposable();

			// Skip(1) drops the first notification, so only later rule changes trigger a refresh;
			// false is passed as the initial argument, which the base UpdateIsVisible ignores.
			Rule?.IsFulfilledObs.GetSubject().Skip(1).ObserveOn(MainThreadHelper.MainThreadScheduler).Subscribe(_ =>
			{
				UpdateIsVisible(false);
			}).DisposeWith(_automaticUpdateComposible);

			// Runs after the new composite exists, so subclasses can attach their own
			// subscriptions to it.
			ActivateAutomaticUpdateImpl();
		}

		public void DeactivateAutomaticUpdate()
		{
			// The field keeps pointing at the disposed composite; a later ActivateAutomaticUpdate
			// creates a new one.
			_automaticUpdateComposible?.Dispose();
		}

		#endregion

		#region Properties
		
		#region Texts

		protected CultureInfo _currentCultureInfo;

		#endregion

		public string Id { get; }
		public string TextId { get; }
		public Rule Rule { get; }
		public ProductType ProductType { get; }
		public virtual bool HasChildren => false;
		public MenuItemFolder Parent { get; internal set; }

		/// <summary>
		/// Built lazily from the Parent chain and cached.
		/// </summary>
		public IList<MenuItemFolder> Hierarchy => _hierachy ?? (_hierachy = GetHierachy());

		/// <summary>
		/// Cached on first read, so later display-name changes of ancestors do not appear in it.
		/// </summary>
		public string HierarchyAsString => _hierarchyAsString ?? (_hierarchyAsString = GetHierachyString());
		
		public bool HasSameTextIdAndId => Id == TextId;

		public bool IsVisible
		{
			get => _isVisible;
			set
			{
				if (RaiseAndSetIfChanged(ref _isVisible, value))
					IsVisibleObs.GetSubject().OnNext(value);
			}
		}

		public string DisplayName
		{
			get => _displayName;
			private set
			{
				if (RaiseAndSetIfChanged(ref _displayName, value))
				{
					DisplayNameObs.GetSubject().OnNext(value);
					OnDisplayNameChanged(value);
				}
			}
		}

		public string DisplayDescription
		{
			get => _displayDescription;
			private set
			{
				if (RaiseAndSetIfChanged(ref _displayDescription, value))
					DisplayDescriptionObs.GetSubject().OnNext(value);
			}
		}
		
		/// <summary>
		/// Empty in the base class, so the value search yields an empty fragment list unless a
		/// subclass overrides this.
		/// </summary>
		public virtual string DisplayValue => string.Empty;

		public bool ShowId
		{
			get => _showId;
			set
			{
				if (RaiseAndSetIfChanged(ref _showId, value))
					ShowIdObs.GetSubject().OnNext(value);
			}
		}

		public bool IsExpanded
		{
			get => _isExpanded;
			set
			{
				if (RaiseAndSetIfChanged(ref _isExpanded, value))
					IsExpandedObs.GetSubject().OnNext(value);
			}
		}

		public bool? IsSelected
		{
			get => _isSelected;
			set
			{
				if (RaiseAndSetIfChanged(ref _isSelected, value))
					IsSelectedObs.GetSubject().OnNext(value);
			}
		}

		public bool IsHighlighted
		{
			get => _isHighlighted;
			set
			{
				if (RaiseAndSetIfChanged(ref _isHighlighted, value))
					IsHighlightedObs.GetSubject().OnNext(value);
			}
		}

		public bool IsFocused
		{
			get => _isFocused;
			// Notifies property change only; unlike the other flags it has no observable.
			set => RaiseAndSetIfChanged(ref _isFocused, value);
		}

		public bool IsAlwaysHidden { get; private set; }
		public bool ParentVisible { get; set; }
		
		protected bool IsRuleFulfilled => Rule?.IsFulfilled ?? true;
		
		#endregion
		
		#region Public functions

		/// <summary>
		/// Nothing in this class clears IsAlwaysHidden, so once set, CheckIsVisible returns false
		/// from then on.
		/// </summary>
		public void HideAlways()
		{
			IsAlwaysHidden = true;
			UpdateIsVisible(false);
		}

		public virtual void SelectAllChildren()
		{
			IsSelected = true;
		}

		public virtual void UnselectAllChildren()
		{
			IsSelected = false;
		}

		/// <summary>
		/// Ensures every rule on the path from this item to the root has its data read, then
		/// recomputes visibility from the root down. For this item and each ancestor, uninitialized
		/// data objects of its rule are read one at a time and the rule is executed. Then
		/// UpdateIsVisible is called on the item without a parent, which is the topmost ancestor or
		/// this item itself, so First always finds one. The result is this item's IsVisible after
		/// that update.
		/// </summary>
		public async Task<bool> ReadAllRuleParametersAndUpdateVisibility()
		{
			var relevantMenuItems = new List<MenuItem> { this };
			relevantMenuItems.AddRange(Hierarchy);

			foreach (var menuItem in relevantMenuItems)
			{
				if (menuItem.Rule != null)
				{
					// Where is lazy, so the Initialized filter is evaluated while the loop
					// iterates.
					var unreadDataObjects = menuItem.Rule.GetAllDataObjects().Where(x => !x.ValueAbstract.Initialized);
					foreach (var dataObject in unreadDataObjects)
					{
						await dataObject.ReadValueAsync();
					}

					menuItem.Rule.Execute();
				}
			}

			relevantMenuItems.First(x => x.Parent == null).UpdateIsVisible();

			return IsVisible;
		}
		
		/// <summary>
		/// Walks up the ancestors and stops before root, so root's own expansion is not checked;
		/// with no root it checks up to the top. An item without a parent returns true.
		/// </summary>
		public bool AreParentsExpanded(MenuItem root = null)
		{
			var parent = Parent;
			while (parent != null)
			{
				if (parent == root)
					break;
				if (!parent.IsExpanded)
					return false;
				parent = parent.Parent;
			}
			return true;
		}
		
		/// <summary>
		/// Builds a fragment list for each of five texts: text id, id, name, description and value.
		/// A kind whose option is absent comes back as its whole text as one non-match. Value lists
		/// are searched only when SearchInValueLists is given and a subclass returns texts, and
		/// only lists with at least one matching fragment are kept. searchResultItem.IsMatch
		/// becomes true as soon as any enabled text matches.
		/// </summary>
		public SearchResultItem GetMatches(string searchText, IList<SearchOption> searchOptions)
		{
			var matchWholeWord = searchOptions.Any(x => x == SearchOption.MatchWholeWord);
			var matchCase = searchOptions.Any(x => x == SearchOption.MatchCase);
			var searchResultItem = new SearchResultItem { MenuItem = this };

			searchResultItem.DataObjectTextIdMatches = GetTextMatches(TextId, SearchOption.SearchInTextIds);
			searchResultItem.DataObjectIdMatches = GetTextMatches(Id, SearchOption.SearchInObjectIds);
			searchResultItem.DesignationMatches = GetTextMatches(DisplayName, SearchOption.SearchInDesignation);
			searchResultItem.DescriptionMatches = GetTextMatches(DisplayDescription, SearchOption.SearchInDescription);
			searchResultItem.ValueMatches = GetTextMatches(DisplayValue, SearchOption.SearchInValues);

			if (!searchOptions.Contains(SearchOption.SearchInValueLists))
				return searchResultItem;

			var valueListsTexts = GetValueListsTexts();
			if (valueListsTexts == null)
				return searchResultItem;

			var matchingValueLists = valueListsTexts
				.Select(valueListText => GetTextMatches(valueListText, SearchOption.SearchInValueLists))
				.Where(valueListMatches => valueListMatches.Any(x => x.IsMatch)).ToList();
			
			searchResultItem.ValueListMatches = matchingValueLists;

			return searchResultItem;

			// Local function; it reads searchOptions, matchWholeWord and matchCase and sets
			// IsMatch on the enclosing searchResultItem.
			List<MatchingText> GetTextMatches(string inputText, SearchOption textType)
			{
				var matchingTexts = new List<MatchingText>();

				// Only match texts if searching in this text type is enabled
				if (searchOptions.All(x => x != textType))
				{
					matchingTexts.Add(new MatchingText(inputText, false));
					return matchingTexts;
				}

				// An enabled but null or blank text yields an empty list rather than one
				// non-matching fragment.
				if (string.IsNullOrWhiteSpace(inputText))
					return matchingTexts;

				// searchText is inserted as a regex pattern, not escaped, so metacharacters act as
				// regex syntax and an invalid pattern makes Regex throw ArgumentException. The
				// capturing group makes Regex.Split keep the matched pieces in its output.
				var regexPattern = matchWholeWord ? $"(\\b{searchText}\\b)" : $"({searchText})";
				var matches = System.Text.RegularExpressions.Regex.Matches(inputText, regexPattern, matchCase ? 0 : System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				if (matches.Count == 0)
					matchingTexts.Add(new MatchingText(inputText, false));
				else
				{
					searchResultItem.IsMatch = true;

					var splitText = System.Text.RegularExpressions.Regex.Split(inputText, regexPattern, matchCase ? 0 : System.Text.RegularExpressions.RegexOptions.IgnoreCase).ToList();
					var currentMatch = "";
					var ii = 0;
					// Example: text "abcab" and search "ab" split into "", "ab", "c", "ab", "".
					// Empty pieces are skipped, and each piece equal to the next expected match is
					// flagged and advances ii, giving ab (match), c, ab (match).
					splitText.ForEach(x =>
					{
						if (string.IsNullOrEmpty(x))
							return;

						if (ii < matches.Count)
							currentMatch = matches[ii].Value;

						var isMatch = false;
						if (x == currentMatch)
						{
							isMatch = true;
							ii++;
						}
						matchingTexts.Add(new MatchingText(x, isMatch));
					});
				}

				return matchingTexts;
			}
		}

		/// <summary>
		/// Stores the culture for subclasses; the private setters push to the observables only if a
		/// text changed.
		/// </summary>
		public void UpdateTexts(CultureInfo cultureInfo)
		{
			_currentCultureInfo = cultureInfo;
			DisplayName = GetDisplayName(cultureInfo);
			DisplayDescription = GetDisplayDescription(cultureInfo);
		}
		
		public string GetDisplayName(CultureInfo cultureInfo)
		{
			// Looks up the name text for TextId in the given culture, with an alternative text
			// type derived from ProductType.
			return LocalizationService.Instance.GetText(TextId, cultureInfo, TextType.Name, Helper.TextHelper.GetAlternativeTextType(ProductType));
		}

		public string GetDisplayDescription(CultureInfo cultureInfo)
		{
			return LocalizationService.Instance.GetText(TextId, cultureInfo, TextType.Description, Helper.TextHelper.GetAlternativeTextType(ProductType));
		}

		public virtual string GetDisplayValue(CultureInfo cultureInfo)
		{
			return null;
		}

		public override string ToString()
		{
			return $"{TextId} | {DisplayName} | Visible = {IsVisible}";
		}
		
		#endregion
		
		#region Visibility helper functions

		/// <summary>
		/// Executes the rule and updates the visibility of this item
		/// </summary>
		public virtual void UpdateIsVisible(bool initial = true)
		{
			Rule?.Execute();
			IsVisible = CheckIsVisible();
		}
		
		#endregion
		
		protected virtual void OnDisplayNameChanged(string displayName)
		{
		}

		protected virtual void ActivateAutomaticUpdateImpl()
		{
		}

		protected bool CheckIsVisible()
		{
			return IsRuleFulfilled && !IsAlwaysHidden && ParentVisible;
		}

		protected virtual List<string> GetValueListsTexts()
		{
			return null;
		}

		/// <summary>
		/// Matching against an empty string forces the pattern to be parsed; an ArgumentException
		/// means it is invalid.
		/// </summary>
		protected bool IsValidRegexPattern(string pattern)
		{
			try
			{
				System.Text.RegularExpressions.Regex.Match("", pattern);
			}
			catch (ArgumentException)
			{
				return false;
			}

			return true;
		}
		
		#region Private helper

		/// <summary>
		/// Nearest parent first, topmost ancestor last.
		/// </summary>
		private IList<MenuItemFolder> GetHierachy()
		{
			var result = new List<MenuItemFolder>();

			var parent = Parent;
			while (parent != null)
			{
				result.Add(parent);
				parent = parent.Parent;
			}

			return result;
		}

		/// <summary>
		/// Prepends each name while walking nearest-first, so the string reads top-down: parent B
		/// under top folder A gives "A &gt; B".
		/// </summary>
		private string GetHierachyString()
		{
			var result = string.Empty;
			Hierarchy.ForEach(x =>
			{
				result = x.DisplayName + (result != string.Empty ? " > " + result : string.Empty);
			});

			return result;
		}
		
		#endregion

		#region Cleanup / Dispose

		/// <summary>
		/// Drops the automatic-update subscriptions when the item is disposed.
		/// </summary>
		protected override void DisposeImpl()
		{
			_automaticUpdateComposible?.Dispose();
		}

		#endregion
	}
}
