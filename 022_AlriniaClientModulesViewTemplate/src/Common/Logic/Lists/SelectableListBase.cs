using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic.Lists
{
    /// <summary>
    /// A list of items with one selected item; the selection is announced to bindings.
    /// </summary>
    [Serializable]
    public class SelectableListBase<T> : ObservableCollection<T>
    {
        private T _selectedItem;

        public T SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (Equals(_selectedItem, value))
                    return;
                _selectedItem = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SelectedItem)));
            }
        }
    }
}
