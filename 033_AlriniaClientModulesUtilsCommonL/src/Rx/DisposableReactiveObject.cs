/*
 * ReactiveUI object that owns a CompositeDisposable for its subscriptions. Dispose releases
 * everything added to it first and then calls the DisposeImpl hook, which subclasses override for
 * extra cleanup.
 */
using System;
using System.Reactive.Disposables;
using ReactiveUI;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Rx
{
    public class DisposableReactiveObject : ReactiveObject, IDisposable
    {
        #region Protected

        protected readonly CompositeDisposable CompositeDisposable = new CompositeDisposable();
        #endregion

        #region Constructor

        public DisposableReactiveObject()
        {
        }

        #endregion

        #region Public

        public void Dispose()
        {
            CompositeDisposable.Dispose();
            DisposeImpl();
        }

        #endregion

        #region Protected methods

        protected virtual void DisposeImpl()
        {
        }
        #endregion
    }
}
