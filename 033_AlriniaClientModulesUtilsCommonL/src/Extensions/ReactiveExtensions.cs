/*
 * Wraps an observable so that when the source completes, OnCompleted is forwarded and the source
 * subscription is disposed. The same subscription is returned, so a subscriber can still dispose
 * it early.
 */
using System;
using System.Reactive.Linq;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Extensions
{
    public static class ReactiveExtensions
    {
        public static IObservable<T> DisposeOnCompleted<T>(this IObservable<T> source)
        {
            return Observable.Create<T>(observer =>
            {
                IDisposable disposable = null;
                disposable = source.Subscribe(
                    observer.OnNext,
                    observer.OnError,
                    () =>
                    {
                        observer.OnCompleted();
                        // The null check covers a source that completes inside Subscribe, before
                        // the assignment has stored the subscription.
                        disposable?.Dispose();
                    });

                return disposable;
            });
        }
    }
}
