using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Reactive.Subjects;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;

namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic.Lists
{
    /// <summary>
    /// List of translatable display items with one selected item. SelectedItemObs replays the
    /// current selection and every change; ItemRemoved is raised for each item removed or replaced;
    /// clearing the list to rebuild it reports none.
    /// </summary>
    public class TranslatableSelectableList : ObservableCollection<TranslatableValueDisplayItem>
    {
        private readonly BehaviorSubject<TranslatableValueDisplayItem> _selectedItemSubject =
            new BehaviorSubject<TranslatableValueDisplayItem>(null);

        public event EventHandler<TranslatableValueDisplayItem> ItemRemoved;

        public TranslatableSelectableList()
        {
        }

        public TranslatableSelectableList(IEnumerable<TranslatableValueDisplayItem> items) : base(items)
        {
        }

        public TranslatableValueDisplayItem SelectedItem
        {
            get => _selectedItemSubject.Value;
            set
            {
                if (ReferenceEquals(_selectedItemSubject.Value, value)) return;
                _selectedItemSubject.OnNext(value);
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(SelectedItem)));
            }
        }

        public IObservable<TranslatableValueDisplayItem> SelectedItemObs => _selectedItemSubject;

        /// <summary>
        /// Removing the selected item clears the selection.
        /// </summary>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            if (e.OldItems == null || e.Action == NotifyCollectionChangedAction.Move) return;
            foreach (TranslatableValueDisplayItem item in e.OldItems)
            {
                if (ReferenceEquals(item, SelectedItem)) SelectedItem = null;
                ItemRemoved?.Invoke(this, item);
            }
        }

        /// <summary>
        /// Clearing the list also clears the selection.
        /// </summary>
        protected override void ClearItems()
        {
            base.ClearItems();
            SelectedItem = null;
        }
    }

    /// <summary>
    /// Typed list: the same list whose selected item is read as TranslatableValueDisplayItem&lt;T&gt;.
    /// </summary>
    public class TranslatableSelectableList<T> : TranslatableSelectableList
    {
        public TranslatableSelectableList()
        {
        }

        public TranslatableSelectableList(IEnumerable<TranslatableValueDisplayItem<T>> items) : base(items)
        {
        }

        public TranslatableValueDisplayItem<T> SelectedItemGeneric => SelectedItem as TranslatableValueDisplayItem<T>;
    }
}
