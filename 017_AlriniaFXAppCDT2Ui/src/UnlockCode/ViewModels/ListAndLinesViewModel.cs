/*
 * Extends the lines state with a selectable list of translatable items, the list's header and the
 * current selection, each bindable through Set.
 */
using System.Collections.ObjectModel;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;

namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.ViewModels
{
    public class ListAndLinesViewModel : LinesViewModel
    {
        private TranslatableValueDisplayItem<string> _selectedItem;
        private TranslatableString _itemsHeader;

        public TranslatableValueDisplayItem<string> SelectedItem
        {
            get => _selectedItem;
            set => Set(ref _selectedItem, value);
        }

        public TranslatableString ItemsHeader
        {
            get => _itemsHeader;
            set => Set(ref _itemsHeader, value);
        }

        /// <summary>
        /// Items has a plain setter, so replacing the whole collection raises no change
        /// notification; adding or removing items notifies through the observable collection.
        /// </summary>
        public ObservableCollection<TranslatableValueDisplayItem<string>> Items { get; set; } = new ObservableCollection<TranslatableValueDisplayItem<string>>();
    }
}
