/*
 * Base class for objects that raise property-change notifications and own subscriptions that are
 * released together. Subclasses add their disposables to CompositeDisposable and override
 * DisposeImpl for any further cleanup. Notifications go through MainThreadHelper, so handlers run
 * synchronously on the stored synchronization context when one is set and not suppressed, and on
 * the calling thread otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Rx
{
    public class DisposableNotifyObject : INotifyPropertyChanged, IDisposable
    {
        #region Events

        public event PropertyChangedEventHandler? PropertyChanged;
        #endregion

        #region Protected

        protected readonly CompositeDisposable CompositeDisposable = new CompositeDisposable();

        #endregion

        #region Constructor

        public DisposableNotifyObject()
        {
        }

        #endregion

        #region Public

        public void Dispose()
        {
            // The composite is disposed before DisposeImpl runs, so an override already sees every
            // added subscription released.
            CompositeDisposable.Dispose();
            DisposeImpl();
        }

        #endregion

        #region Protected methods

        protected virtual void DisposeImpl()
        {
        }

        protected virtual void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
        {
            TryInvokeOnMainThread(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
        }

        protected static void TryInvokeOnMainThread(Action action)
        {
            if (MainThreadHelper.IsSyncContextSet())
            {
                MainThreadHelper.Invoke(action);
            }
            else
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// Assigns and notifies only when the default equality comparer reports a difference, and
        /// returns whether it did; for example, setting 5 over 5 returns false and raises nothing.
        /// </summary>
        protected bool RaiseAndSetIfChanged<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        #endregion
    }
}
