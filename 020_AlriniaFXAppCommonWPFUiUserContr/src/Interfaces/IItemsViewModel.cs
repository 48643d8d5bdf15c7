using System.Collections.Generic;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Interfaces
{
    /// <summary>
    /// Models, that provide a list of items to be showed by a list box
    /// should impl. the interface, so that the editor can work properly.
    /// </summary>
    public interface IItemsViewModel
    {
        /// <summary>
        /// Gets the items.
        /// </summary>
        IEnumerable<TextIdItem> Items { get; }

        /// <summary>
        /// Adds the item.
        /// </summary>
        /// <param name="item">The item.</param>
        void AddItem(TextIdItem item);

        /// <summary>
        /// Removes the item.
        /// </summary>
        /// <param name="item">The item.</param>
        void RemoveItem(TextIdItem item);

        /// <summary>
        /// Clears the items.
        /// </summary>
        void ClearItems();
    }
}
