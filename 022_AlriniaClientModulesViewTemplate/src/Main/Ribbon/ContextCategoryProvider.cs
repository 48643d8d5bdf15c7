using System.Linq;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    /// <summary>
    /// Builds a ContextCategory instead of a plain Category. The Category property always holds
    /// that type after Init.
    /// </summary>
    public abstract class ContextCategoryProvider : CategoryProvider
    {
        private readonly bool _hideIfNotFocused;

        /// <summary>
        /// The cast is valid only after this class's Init has run. Before that Category is null and
        /// this returns null.
        /// </summary>
        public ContextCategory ContextCategory => (ContextCategory)Category;

        /// <summary>
        /// Contructor for context category.
        /// </summary>
        /// <param name="hideIfNotFocused">If true: automatically set IsVisible=false when the screen in not focused in ViewController.</param>
        protected ContextCategoryProvider(bool hideIfNotFocused = true)
        {
            _hideIfNotFocused = hideIfNotFocused;
        }

        /// <summary>
        /// Must return a valid translatable TextID.
        /// </summary>
        /// <returns></returns>
        protected abstract string GetNameTextId();

        public override void Init()
        {
            var pages = CreatePageProviders();
            pages.ForEach(x => x.Init());
            // The first page is preselected before the category exists. An empty provider list
            // leaves nothing selected.
            pages.FirstOrDefault()?.Page.Select();

            var providerType = GetType();
            Category = new ContextCategory(
                providerType,
                GetNameTextId(),
                pages.Select(x => x.Page).ToArray());

            // Applied after construction because the ContextCategory constructor always sets it to
            // true.
            ContextCategory.HideIfNotFocused = _hideIfNotFocused;
        }
    }
}
