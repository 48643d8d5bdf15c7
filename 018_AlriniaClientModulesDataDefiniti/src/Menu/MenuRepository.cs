/*
 * Holds the menu tree and a lookup of menu items by id, and keeps their texts in the current
 * language of the localization service. The constructor subscribes to language changes, so texts
 * are refreshed on each switch until Dispose unsubscribes. Init must run after a subclass has set
 * RootFolder, because visibility, automatic updates and texts all act through it. Dispose releases
 * the tree, each item in the lookup and the composite disposable, then clears the lookup.
 */
using System;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using MoreLinq.Extensions;
using System.Collections.Generic;
using System.Reactive.Disposables;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu
{
    public abstract class MenuRepository : IDisposable
    {
        public MenuItemFolder RootFolder { get; protected set; }

        protected Dictionary<string, MenuItem> MenuItems = new Dictionary<string, MenuItem>();

        protected readonly CompositeDisposable CompositeDisposable = new CompositeDisposable();

        public MenuRepository()
        {
            // The handler stays attached until Dispose, so the singleton service keeps this
            // repository reachable until then.
            LocalizationService.Instance.LanguageChanged += OnLanguageChanged;
        }

        public void Init()
        {
            UpdateVisibility();
            ActivateAutomaticUpdate();
            UpdateTexts();
        }

        public MenuItem Get(string id)
        {
            // Returns null when the id is absent; a null id makes the dictionary throw.
            this.MenuItems.TryGetValue(id, out var item);
            return item;
        }

        public MenuItem GetFromParameter(string id)
        {
            // Matches on each item's TextId, ignoring case, not on the dictionary key. When
            // nothing matches, the default pair's null Value is returned. The id itself must not
            // be null, since Equals is called on it.
            return this.MenuItems.FirstOrDefault(x =>
                id.Equals(x.Value.TextId, StringComparison.InvariantCultureIgnoreCase)).Value;
        }

        public void Dispose()
        {
            LocalizationService.Instance.LanguageChanged -= OnLanguageChanged;
            this.RootFolder?.Dispose();
            this.RootFolder = null;
            this.MenuItems.ForEach(x => x.Value.Dispose());
            this.MenuItems.Clear();
            this.CompositeDisposable.Dispose();
        }

        public void DisableRules()
        {
            this.RootFolder.SetChildrenActive();
        }

        public void EnableRules()
        {
            this.RootFolder.SetChildrenVisibleActive();
        }

        public void ActivateAutomaticUpdate()
        {
            this.RootFolder.ActivateAutomaticUpdate();
        }

        public void DeactivateAutomaticUpdate()
        {
            this.RootFolder.DeactivateAutomaticUpdate();
        }

        public void UpdateVisibility()
        {
            this.RootFolder.UpdateIsVisible(true);
        }

        protected void UpdateTexts()
        {
            this.RootFolder.UpdateTexts(LocalizationService.Instance.CurrentCulture);
            // Both the tree and every item in the lookup receive the current culture.
            this.MenuItems.Values.ForEach(x => x.UpdateTexts(LocalizationService.Instance.CurrentCulture));
        }

        private void OnLanguageChanged(object sender, EventArgs e)
        {
            UpdateTexts();
        }
    }
}
