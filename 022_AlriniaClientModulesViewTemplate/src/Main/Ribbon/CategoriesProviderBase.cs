using System.Collections.ObjectModel;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Common;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
	/// <summary>
	/// A base class for Ribbon categories providers.
	/// </summary>
	/// <seealso cref="Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Common.Provider" />
	public abstract class CategoriesProviderBase : Provider
	{
		/// <summary>
		/// Gets the categories
		/// </summary>
		public ObservableCollection<Category> Categories { get; } = new ObservableCollection<Category>();

		/// <summary>
		/// Creates the default category provider.
		/// </summary>
		/// <returns>A <see cref="CategoryProvider"/>.</returns>
		protected abstract CategoryProvider CreateDefaultCategoryProvider();

		/// <summary>
		/// Initializes the ribbon categories list.
		/// </summary>
		public override void Init()
		{
			// The default category provider is initialized before its Category is read.
			var defaultCategoryProvider = CreateDefaultCategoryProvider();
			defaultCategoryProvider.Init();

			// Clearing on Init drops any context categories added earlier, leaving only the
			// default one.
			Categories.Clear();
			Categories.Add(defaultCategoryProvider.Category);
		}

		/// <summary>
		/// Adds a <see cref="ContextCategory"/> to the list of categories if it does not already exist in the list
		/// </summary>
		/// <param name="contextCategory">The context category.</param>
		public void AddIfNew(ContextCategory contextCategory)
		{
			// Contains uses the category's equality, so an equal instance counts as already
			// present.
			if (Categories.Contains(contextCategory))
			{
				return;
			}

			Categories.Add(contextCategory);
		}

		/// <summary>
		/// Remove a <see cref="ContextCategory" /> to the list of categories.
		/// </summary>
		/// <param name="cat">The category.</param>
		public void Remove(ContextCategory cat)
		{
			// Removing a category that is not in the list does nothing.
			Categories.Remove(cat);
		}
	}
}
