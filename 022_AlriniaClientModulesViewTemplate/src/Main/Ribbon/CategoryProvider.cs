/*
 * Builds a ribbon category from page providers. Init creates the providers, initializes each so
 * its Page exists, selects the first page and wraps all pages in a new Category.
 */
using System.Collections.Generic;
using System.Linq;
using ReactiveUI;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Common;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{

    public abstract class CategoryProvider : Provider
    {

        private Category _category;

        /// <summary>
        /// Must return a list of used page providers.
        /// </summary>
        /// <returns></returns>
        protected abstract List<PageProvider> CreatePageProviders();

        public Category Category
        {
            get => _category;
            protected set
            {
                // Equal values return early, so no notification is raised.
                if (Equals(_category, value)) return;
                this.RaiseAndSetIfChanged(ref _category, value);
                this.RaisePropertyChanged();
            }
        }

        public override void Init()
        {
            var pages = CreatePageProviders();
            // Each provider must be initialized before its Page is read; otherwise Page is still
            // null.
            pages.ForEach(x => x.Init());
            // FirstOrDefault with ?. tolerates an empty list; the category then has no pages.
            pages.FirstOrDefault()?.Page.Select();

            Category = new Category(pages.Select(x => x.Page).ToArray());
        }
    }
}
