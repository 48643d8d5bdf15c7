using System;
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
        public void AddEx(T item) => OnMainThread(() => Add(item));

        public void InsertEx(int index, T item) => OnMainThread(() => Insert(index, item));

        public void RemoveEx(T item) => OnMainThread(() => Remove(item));

        public void RemoveEx(int index) => OnMainThread(() => RemoveAt(index));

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
