using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using MoreLinq.Extensions;
using DevExpress.Xpf.Bars;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main
{
	/// <summary>
	/// Base class for the main views view model.
	/// </summary>
	public abstract class MainViewModelBase : BaseWindowViewModel
	{
		/// <summary>
		/// A reference to the main view.
		/// </summary>
		public static System.Windows.Window MainView { get; private set; }

		/// <summary>
		/// A map with key the content panels and value the ribbon categories contexts.
		/// </summary>
		private readonly Dictionary<ContentPanel, ContextCategory> _panelContentRibbonContextCatDict = new();

		/// <summary>
		/// A map with key the center layouts and value the ribbon categories contexts.
		/// </summary>
		private readonly Dictionary<CenterPanel, ContextCategory> _centerPanelRibbonContextCatDict = new();

		/// <summary>
		/// Flag to controls if the linking mechanism is required to be manual or not.
		/// </summary>
		private readonly bool _useManualLinking;

		#region Dispacth Properties

		/// <summary>
		/// Gets the ribbon provider base.
		/// </summary>
		public abstract RibbonProviderBase RibbonProviderBase { get; }

		/// <summary>
		/// Gets the center provider base.
		/// </summary>
		public abstract Center.CenterProviderBase CenterProviderBase { get; }

		/// <summary>
		/// Gets the status bar provider base.
		/// </summary>
		public abstract Status.StatusBarProviderBase StatusBarProviderBase { get; }

		#endregion Dispacth Properties

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="MainViewModelBase"/> class.
		/// </summary>
		/// <param name="useManualManualLinking"></param>
		public MainViewModelBase(bool useManualManualLinking = true)
		{
			// When false, no ribbon categories are mapped and no panel events are hooked here, so
			// LinkAndSelect only toggles selection and ribbon visibility is left to other code.
			_useManualLinking = useManualManualLinking;
		}

		#endregion Constructor
		#region Public Methods
		/// <summary>
		/// The document is added to the given center without checking that the center is open; the
		/// caption is logged in English US whatever the user's language.
		/// </summary>
		public void OpenDocumentPanel(CenterPanel centerPanel, DocumentContentPanel documentContentPanel, ContextCategory contextCategory = null)
		{
			// Open
			centerPanel.Add(documentContentPanel);

			// Link and select
			LinkAndSelect(documentContentPanel, contextCategory);

			// Log
			Log.Info("DocumentPanel '{0}' opened", LocalizationService.Instance.GetText(documentContentPanel.Caption.ResourceKey, LanguageTypeHelper.GetCultureInfo(LanguageType.English), TextType.Explanation));
		}

		/// <summary>
		/// SingleOrDefault throws if two open centers share the same group key, so group keys must
		/// stay unique among CenterViews.
		/// </summary>
		public CenterPanel OpenDocumentPanel(string centerPanelGroupKey, string centerPanelTextId, DocumentContentPanel documentContentPanel, ContextCategory contextCategory = null)
		{
			// Check if center already exist
			var alreadyExistingCenterPanel = CenterProviderBase.CenterViews.SingleOrDefault(x => x.GroupKey == centerPanelGroupKey);

			if (alreadyExistingCenterPanel == null)
			{
				// Open new center
				alreadyExistingCenterPanel = new CenterPanel(centerPanelGroupKey, centerPanelTextId);
				// A new center opens with no context category; only the document passed in gets
				// one.
				OpenCenterPanel(alreadyExistingCenterPanel);
			}

			// Open document
			OpenDocumentPanel(alreadyExistingCenterPanel, documentContentPanel, contextCategory);

			// Returns the center that holds the document, whether it was found or created.
			return alreadyExistingCenterPanel;
		}

		#endregion Public Methods

		#region Protected Methods
		protected void OpenCenterPanel(CenterPanel centerPanel, ContextCategory contextCategory = null)
		{
			// Open
			CenterProviderBase.Open(centerPanel);

			// Link and select
			LinkAndSelect(centerPanel, contextCategory);

			// Log
			Log.Info("CenterLayout '{0}' opened", LocalizationService.Instance.GetText(centerPanel.Caption.ResourceKey, LanguageTypeHelper.GetCultureInfo(LanguageType.English), TextType.Explanation));
		}

		/// <summary>
		/// Selection order matters: Unselect then Select makes the Selected handlers run even if
		/// the panel was already selected, so the ribbon is refreshed.
		/// </summary>
		protected void LinkAndSelect(ContentPanel contentPanel, ContextCategory contextCategory = null)
		{
			if (_useManualLinking)
			{
				// Add contextCategory (if exists) and update the map
				if (contextCategory != null)
				{
					// AddIfNew keeps the categories list free of duplicates when the same category
					// is passed again.
					RibbonProviderBase.CategoriesProvider.AddIfNew(contextCategory);

					// Only the first category linked to a panel is kept; later calls for the same
					// panel do not replace it.
					if (!_panelContentRibbonContextCatDict.ContainsKey(contentPanel))
					{
						_panelContentRibbonContextCatDict.Add(contentPanel, contextCategory);
					}
				}

				// Removing each handler before adding it keeps linking repeatable, so a panel
				// linked twice still gets one call per event.
				contentPanel.Selected -= OnContentPanelSelected;
				contentPanel.Selected += OnContentPanelSelected;
				contentPanel.Unselected -= OnContentPanelUnselected;
				contentPanel.Unselected += OnContentPanelUnselected;
				contentPanel.Closed -= OnContentPanelClosed;
				contentPanel.Closed += OnContentPanelClosed;
			}

			// We first need to unselect and then select, this way also the ribbon is updated correctly
			contentPanel.Unselect();
			contentPanel.Select();
		}

		#endregion Protected Methods

		#region Private Methods

		/// <summary>
		/// Shows the specified category and also hides any other category of the same type.
		/// </summary>
		/// <param name="contextCategory">The context category.</param>
		protected virtual void ShowCategoryAndHideOthersOfSameType(ContextCategory contextCategory)
		{
			// Hides every context category of the same provider type, and also any marked
			// HideIfNotFocused, before the target is shown. With a null category only
			// HideIfNotFocused ones are hidden.
			RibbonProviderBase.CategoriesProvider.Categories
				.Where(x => x is ContextCategory {ProviderType: var providerType} && (providerType == contextCategory?.ProviderType || ((ContextCategory) x).HideIfNotFocused))
				.Cast<ContextCategory>()
				.ForEach(x => x.Hide());

			// Show the refered category when request
			contextCategory?.Show();
		}

		/// <summary>
		/// Same as the content panel overload, but it uses the center map and center handlers.
		/// </summary>
		private void LinkAndSelect(CenterPanel centerPanel, ContextCategory contextCategory = null)
		{
			if (_useManualLinking)
			{
				// Add contextCategory (if exists) and update the map
				if (contextCategory != null)
				{
					RibbonProviderBase.CategoriesProvider.AddIfNew(contextCategory);

					if (!_centerPanelRibbonContextCatDict.ContainsKey(centerPanel))
					{
						_centerPanelRibbonContextCatDict.Add(centerPanel, contextCategory);
					}
				}

				centerPanel.Selected -= OnCenterLayoutSelected;
				centerPanel.Selected += OnCenterLayoutSelected;
				centerPanel.Unselected -= OnCenterLayoutUnselected;
				centerPanel.Unselected += OnCenterLayoutUnselected;
				centerPanel.Closed -= OnCenterLayoutClosed;
				centerPanel.Closed += OnCenterLayoutClosed;
			}

			// We first need to unselect and then select, this way also the ribbon is updated correctly
			centerPanel.Unselect();
			centerPanel.Select();
		}

		#endregion Protected Methods

		#region Event Handling

		/// <summary>
		/// Hides all context categories.
		/// </summary>
		private void HideAllContextCategories()
		{
			RibbonProviderBase.CategoriesProvider.Categories
				.Where(x => x is ContextCategory)
				.Cast<ContextCategory>()
				.ForEach(x => x.Hide());
		}

		/// <summary>
		/// Event handler for selecting one of the center Layouts.
		/// </summary>
		/// <remarks>The <see cref="CenterPanel"/> or the <see cref="ContentPanel"/>.</remarks>
		protected virtual void OnCenterLayoutSelected(object sender, EventArgs e)
		{
			// Hide all context categories
			HideAllContextCategories();

			// Check if we need to open a default context ribbon that correspond the content panel of this center
			var centerPanel = (CenterPanel) sender;
			// Re-shows the categories of this center's content panels: the selected one, and any
			// that stay visible without focus.
			centerPanel.AllContentPanels.ForEach(x =>
				{
					if (_panelContentRibbonContextCatDict.TryGetValue(x, out var ribbonContext))
					{
						if (x.IsSelected || !ribbonContext.HideIfNotFocused)
						{
							ribbonContext.Show();
						}
					}
				});

			// Set correct category visibility
			if (!_centerPanelRibbonContextCatDict.TryGetValue(centerPanel, out var contextCategory))
			{
				// A center with no mapped category keeps only the content categories shown above.
				return;
			}

			ShowCategoryAndHideOthersOfSameType(contextCategory);
		}

		/// <summary>
		/// Event handler for selecting one of the content panels.
		/// </summary>
		/// <remarks>The <see cref="CenterPanel"/> or the <see cref="ContentPanel"/>.</remarks>
		protected virtual void OnContentPanelSelected(object sender, EventArgs e)
		{
			// A panel with no mapped category gives null, which still hides the HideIfNotFocused
			// categories.
			var contentPanel = (ContentPanel) sender;
			_panelContentRibbonContextCatDict.TryGetValue(contentPanel, out var contextCategory);
			ShowCategoryAndHideOthersOfSameType(contextCategory);
		}

		/// <summary>
		/// Event handler for unselecting one of the center Layouts.
		/// </summary>
		/// <remarks>The <see cref="CenterPanel"/> or the <see cref="ContentPanel"/>.</remarks>
		private void OnCenterLayoutUnselected(object sender, EventArgs e)
		{
			// Hide all context categories
			HideAllContextCategories();
		}

		/// <summary>
		/// Event handler for unselecting one of the content panels.
		/// </summary>
		/// <remarks>The <see cref="CenterPanel"/> or the <see cref="ContentPanel"/>.</remarks>
		private void OnContentPanelUnselected(object sender, EventArgs e)
		{
			var contentPanel = (ContentPanel) sender;
			_panelContentRibbonContextCatDict.TryGetValue(contentPanel, out var contextCategory);

			// Categories that stay visible without focus are left as they are when their panel
			// loses selection.
			if (contextCategory is {HideIfNotFocused: true})
			{
				contextCategory.Hide();
			}
		}

		/// <summary>
		/// Event handler for closing one of the center layouts.
		/// </summary>
		/// <remarks>The <see cref="CenterPanel"/> or the <see cref="ContentPanel"/>.</remarks>
		protected virtual void OnCenterLayoutClosed(object sender, EventArgs e)
		{
			var centerPanel = (CenterPanel) sender;
			// Unselected stays hooked here, so it can still fire after the center closes.
			centerPanel.Closed -= OnCenterLayoutClosed;
			centerPanel.Selected -= OnCenterLayoutSelected;

			// Remove ribbon
			if (_centerPanelRibbonContextCatDict.TryGetValue(centerPanel, out var contextCategory))
			{
				// The category is removed from the ribbon before it is disposed so the ribbon
				// never shows a disposed category.
				RibbonProviderBase.CategoriesProvider.Remove(contextCategory);
				_centerPanelRibbonContextCatDict.Remove(centerPanel);
				contextCategory.Dispose();
			}

			// Close every content panel of this center before we close the center itself, to free resources
			var allContents = new List<ContentPanel>(centerPanel.AllContentPanels);
			allContents.ForEach(x => x.Close());
			allContents.Clear();

			// Finally remove and close
			CenterProviderBase.CenterViews.Remove(centerPanel);
			// The caption is read for the log after Dispose, so Caption must still be usable on a
			// disposed panel.
			centerPanel.Dispose();

			// Log
			Log.Info("CenterLayout '{0}' closed", LocalizationService.Instance.GetText(centerPanel.Caption.ResourceKey, LanguageTypeHelper.GetCultureInfo(LanguageType.English), TextType.Explanation));
		}

		/// <summary>
		/// Event handler for closing one of the content panels.
		/// </summary>
		/// <remarks>The <see cref="CenterPanel"/> or the <see cref="ContentPanel"/>.</remarks>
		protected virtual void OnContentPanelClosed(object sender, EventArgs e)
		{
			var contentPanel = (ContentPanel) sender;
			contentPanel.Closed -= OnContentPanelClosed;
			contentPanel.Selected -= OnContentPanelSelected;

			// Remove ribbon
			if (_panelContentRibbonContextCatDict.TryGetValue(contentPanel, out var contextCategory))
			{
				RibbonProviderBase.CategoriesProvider.Remove(contextCategory);
				_panelContentRibbonContextCatDict.Remove(contentPanel);
				contextCategory.Dispose();
			}

			// Finally remove and close
			CenterProviderBase.CenterViews.ForEach(x => x.Remove(contentPanel));
			contentPanel.Dispose();

			// Log
			Log.Info("ContentPanel '{0}' closed", LocalizationService.Instance.GetText(contentPanel.Caption.ResourceKey, LanguageTypeHelper.GetCultureInfo(LanguageType.English), TextType.Explanation));
		}

		#endregion Event Handling

		/// <summary>
		/// Called when [loaded].
		/// </summary>
		protected override void OnLoaded()
		{
			// Publishes the loaded window through the static MainView; with several main view
			// models the last one loaded wins.
			MainView = View;
		}
	}
}
