using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Collection
{
    /// <summary>
    /// ObservableCollection whose *Ex changes run on the main thread (through MainThreadHelper)
    /// once a main-thread context is set, and inline otherwise.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public ObservableCollectionEx()
        {
        }

        public ObservableCollectionEx(IEnumerable<T> collection) : base(collection)
        {
        }

        public void AddEx(T item) => OnMainThread(() => Add(item));

        public void InsertEx(int index, T item) => OnMainThread(() => Insert(index, item));

        public void RemoveEx(T item) => OnMainThread(() => Remove(item));

        public void RemoveEx(int index) => OnMainThread(() => RemoveAt(index));

        /// <summary>
        /// Adds the items in order, each with its own change notification.
        /// </summary>
        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
                Add(item);
        }

        /// <summary>
        /// Replaces the content by the items. They are taken before clearing, so the items may
        /// come from this collection.
        /// </summary>
        public void ClearAndAddRange(IEnumerable<T> items)
        {
            var newItems = new List<T>(items);
            Clear();
            AddRange(newItems);
        }

        private static void OnMainThread(Action action)
        {
            if (MainThreadHelper.IsSyncContextSet())
            {
                MainThreadHelper.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
