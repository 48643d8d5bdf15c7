/*
 * Builds one ribbon page from group providers supplied by a subclass. Init creates and initializes
 * every group provider, then wraps their groups with the page's text id into a new Page.
 */
using System.Collections.Generic;
using System.Linq;
using ReactiveUI;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Common;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public abstract class PageProvider : Provider
    {
        private Page _page;

        /// <summary>
        /// Must return a valid translatable TextID.
        /// </summary>
        /// <returns></returns>
        protected abstract string GetNameTextId();

        /// <summary>
        /// Must return a List of used Group Providers
        /// </summary>
        /// <returns></returns>
        protected abstract List<GroupProvider> CreateGroupProviders();

        public Page Page
        {
            get => _page;
            private set
            {
                // Equal pages return early without a notification.
                if (Equals(_page, value)) return;
                this.RaiseAndSetIfChanged(ref _page, value);
                this.RaisePropertyChanged();
            }
        }

        public override void Init()
        {
            var groups = CreateGroupProviders();
            // Every group provider is initialized first; otherwise its Group would still be null
            // when the page is built.
            groups.ForEach(x => x.Init());

            // Each Init call makes a new Page; an empty provider list gives a page with no groups.
            Page = new Page(GetNameTextId(), groups.Select(x => x.Group).ToArray());
        }
    }
}
