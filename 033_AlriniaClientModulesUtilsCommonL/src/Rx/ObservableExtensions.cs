/*
 * Provides Rx operators over IObservable sequences and ReactiveUI commands: gating one stream by
 * another, disposal hooks, previous/current pairing, running maxima, property-change streams and
 * async polling or per-value async work. Each operator builds its pipeline per subscription from
 * the arguments, and no state is shared between calls. WithPreviousValueWrapper is the immutable
 * pair that WithPreviousValue emits from its Scan. ReusablePublish and ReusableReplay only check
 * the source for null and hand it to their same-named types.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using ReactiveUI;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Rx
{
    [SuppressMessage("Interoperability", "CA1416:Plattformkompatibilität überprüfen", Justification = "<Ausstehend>")]
    public static class ObservableExtensions
    {
        #region Class Methods

        public static IObservable<TReturn> TakeWhileActive<TReturn>(this IObservable<bool?> source, IObservable<TReturn> takeWhileActiveSource)
        {
            // Each true starts a new subscription to takeWhileActiveSource that ends at the next
            // false; Switch also drops an inner stream still running when another true arrives.
            // Null values neither start nor stop it. Example: true, a, b, false, c, true, d gives
            // a, b, d.
            return Observable.Switch(source.Where(x => x == true).Select(x => takeWhileActiveSource.TakeUntil(source.Where(y => y == false))));
        }

        public static IObservable<T> OnDispose<T>(this IObservable<T> source, Action action)
        {
            // Disposing the returned subscription disposes the inner subscription and runs action
            // as part of one CompositeDisposable.
            return Observable.Create<T>(observer => new CompositeDisposable(source.Subscribe(observer),
                    Disposable.Create(action)));
        }

        public static IConnectableObservable<T> ReusablePublish<T>(this IObservable<T> source)
        {
            // Throws at call time instead of at subscription.
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            return new ReusablePublish<T>(source);
        }

        /// <summary>
        /// Replays every value (no buffer limit), as Replay() does.
        /// </summary>
        public static IConnectableObservable<T> ReusableReplay<T>(this IObservable<T> source)
        {
            return source.ReusableReplay(int.MaxValue);
        }

        public static IConnectableObservable<T> ReusableReplay<T>(this IObservable<T> source, int maxValues)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            // maxValues is passed on unchecked.
            return new ReusableReplay<T>(source, maxValues);
        }

        public static IObservable<WithPreviousValueWrapper<T>> WithPreviousValue<T>(this IObservable<T> source, T startWith = default)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            // The seed pair is never emitted itself, so the first output pairs startWith with the
            // first value. Example: startWith 0 and source 1, 2 give (0,1) then (1,2).
            return source
                .Scan(new WithPreviousValueWrapper<T>(startWith, startWith), (a, b) => new WithPreviousValueWrapper<T>(a.Current, b));
        }




        public static IObservable<T> MaxValueAtRuntime<T>(this IObservable<T> source)
            where T : IComparable
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            // The first value passes through unchanged; on a tie the newer value wins, because x
            // is kept only when CompareTo returns more than zero. Example: 3, 1, 5 gives 3, 3, 5.
            return source.Scan((x, y) => x.CompareTo(y) > 0 ? x : y);
        }

        public static IObservable<TR> WhenNotifyPropertyChanged<T, TR>(this T source, string property, Func<T, TR> selector)
            where T : INotifyPropertyChanged
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            return Observable.Create((IObserver<TR> observer) =>
            {
                IDisposable disposable = null;
                try
                {
                    // The event handler is attached before the initial read, so no change is lost
                    // between them. A null or empty PropertyName is treated as a change of every
                    // property.
                    disposable = Observable
                        .FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(handler => source.PropertyChanged += handler,
                            handler => source.PropertyChanged -= handler)
                        .Where(x => string.IsNullOrEmpty(x.EventArgs.PropertyName) || x.EventArgs.PropertyName.Equals(property))
                        .Select(a => selector(source))
                        .Subscribe(observer);

                    // The current value is pushed on each subscription, before any event.
                    var value = selector(source);
                    observer.OnNext(value);
                    return disposable;
                }
                catch (Exception ex)
                {
                    // An error from the initial read reaches the observer, and the disposable is
                    // still returned so the handler can be detached.
                    observer.OnError(ex);
                    return disposable ?? Disposable.Empty;
                }
            });
        }
        public static IObservable<T> StartWith<T>(this IObservable<T> source, Func<T> initialData)
        {
            return Observable.Create<T>(observer =>
            {
                // initialData runs again for each subscriber, before source is subscribed.
                observer.OnNext(initialData());
                return source.Subscribe(observer);
            });
        }

        /// <summary>
        /// Scan without a seed emits the first value directly; each later value calls onPrevious
        /// for the value before it. The appended sentinel calls onPrevious for the last value on
        /// completion and is then filtered out. Example: a, b, complete gives a, onPrevious(a), b,
        /// onPrevious(b).
        /// </summary>
        public static IObservable<T> DoOnPrevious<T>(this IObservable<T> source, Action<T> onPrevious) =>
            source.Select(x => (Value: x, HasPrevious: true))
                .Append((Value: default(T), HasPrevious: false))
                .Scan((previous, current) =>
                {
                    var (previousValue, hasPrevious) = previous;
                    if (hasPrevious)
                    {
                        onPrevious(previousValue);
                    }

                    return current;
                })
                .Where(entry => entry.HasPrevious)
                .Select(entry => entry.Value);

        public static IObservable<T> DoOnValueAsync<T, TS>(this IObservable<TS> source, Func<TS, CancellationToken, Task<T>> action)
        {
            // SelectMany merges the inner tasks, so calls may overlap and results arrive in
            // completion order.
            return source.Select(x => { return Observable.FromAsync(ct => action.Invoke(x, ct)); }).SelectMany(x => x);
        }

        /// <summary>
        /// Repeats action with delay after each result until the subscription is disposed;
        /// cancellation is swallowed and OnCompleted is never sent.
        /// </summary>
        public static IObservable<T> ExecuteWithDelayAsync<T>(Func<CancellationToken, Task<T>> action, TimeSpan delay)
        {
            return Observable.Create<T>(async (observer, token) =>
            {
                try
                {
                    while (!token.IsCancellationRequested)
                    {
                        observer.OnNext(await action.Invoke(token));

                        await Task.Delay(delay, token);
                    }
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    observer.OnError(ex);
                }
            });
        }

        public static IObservable<bool> ExecuteIfPossible<TParam, TResult>(this ReactiveCommand<TParam, TResult> cmd)
        {
            // Reads only the first CanExecute value: false gives an empty sequence, true emits
            // true and starts Execute without the returned stream waiting for it. Nothing runs
            // unless the result is subscribed.
            return cmd.CanExecute.FirstAsync().Where(can => can).Do(async x =>
            {
                await cmd.Execute();
            });

        }

        public static bool GetCanExecute<TParam, TResult>(this ReactiveCommand<TParam, TResult> cmd)
        {
            // Blocks the calling thread until CanExecute yields its first value.
            return cmd.CanExecute.FirstAsync().Wait();
        }
        #endregion
    }

    public class WithPreviousValueWrapper<T>
    {
        public T Previous { get; }
        public T Current { get; }

        public WithPreviousValueWrapper(T previous, T current)
        {
            Previous = previous;
            Current  = current;
        }
    }
}
