/*
 * Backs a selection dialog that offers the given value-and-label items of type T, such as the
 * static definition-type lists. It holds the chosen value, a title and an icon kind. The setters
 * raise notifications only when the value actually changes.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.FX.App.Common.Ui.Window.Base;
using MaterialDesignThemes.Wpf;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.SelectionDialog
{
    public class GenericSelectionDialogViewModel<T> : BaseWindowViewModel
    {
        private T _selectedValue;
        private PackIconKind _packIconKindSource;

        public GenericSelectionDialogViewModel(List<ValueDisplayItem<T>> selectableItemsList)
        {
            // The list is kept as passed in; only the reference is read-only, not the list
            // contents.
            SelectableItemsList = selectableItemsList;
        }

        public TranslatableString Title { get; set; }

        public List<ValueDisplayItem<T>> SelectableItemsList { get; }

        public T SelectedValue
        {
            get => _selectedValue;
            set
            {
                // Equals(object, object) is used because T is unconstrained, where == would not
                // compile. It handles null and compares enums and other value types by value.
                if (Equals(value, _selectedValue))
                {
                    return;
                }

                _selectedValue = value;

                RaisePropertyChanged("SelectedValue");
            }
        }

        public PackIconKind PackIconKindSource
        {
            get => _packIconKindSource;
            set
            {
                if (value == _packIconKindSource)
                {
                    return;
                }

                _packIconKindSource = value;

                RaisePropertyChanged("PackIconKindSource");
            }
        }
    }
}
