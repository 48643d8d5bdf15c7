/*
 * Parameterless multicast event. Handlers are kept in a list and Invoke calls each one in
 * subscription order. Each subscription also puts a disposable into the caller's
 * CompositeDisposable, and disposing it removes that handler from the list.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Rx
{
    public class EventEx
    {
        #region Events

        private class EventExDisposable(Action handler, List<Action> allActions) : IDisposable
        {
            public void Dispose()
            {
                allActions.Remove(handler);
            }
        }

        #endregion

        #region Vars

        private List<Action> _allActions = new List<Action>();

        #endregion


        #region Public

        public void Invoke()
        {
            _allActions.ForEach(x => x());
        }

        public void Subscribe(Action handler, CompositeDisposable compositeDisposable)
        {
            // A handler already in the list, by delegate equality, is ignored and no second
            // disposable is added.
            if (_allActions.Contains(handler))
            {
                return;
            }

            _allActions.Add(handler);
            compositeDisposable.Add(new EventExDisposable(handler, _allActions));
        }

        #endregion
    }
}
