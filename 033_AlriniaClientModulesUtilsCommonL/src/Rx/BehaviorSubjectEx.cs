using System;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;


namespace Alrinia.Client.Modules.Utils.Common.Logic.Rx
{
    /// <summary>
    /// Wraps a BehaviorSubject so that access after disposal fails with a message naming the
    /// calling member.
    /// </summary>
    public class BehaviorSubjectEx<T> : ISubject<T>
    {
        private readonly BehaviorSubject<T> _subject;

        public BehaviorSubjectEx(T defaultValue = default)
        {
            _subject = new BehaviorSubject<T>(defaultValue);
        }

        /// <summary>
        /// Disposal has to happen on the returned subject; this wrapper never disposes it.
        /// </summary>
        public BehaviorSubject<T> GetSubject([CallerMemberName] string callerName = "")
        {
            if (_subject.IsDisposed)
            {
                throw new InvalidOperationException($"{callerName} called an already disposed BehaviorSubject");
            }

            return _subject;
        }

        /// <summary>
        /// Pushes the value through the wrapped subject; fails as GetSubject does after disposal.
        /// </summary>
        public void OnNext(T value)
        {
            GetSubject(nameof(OnNext)).OnNext(value);
        }

        public void OnError(Exception error)
        {
            GetSubject(nameof(OnError)).OnError(error);
        }

        public void OnCompleted()
        {
            GetSubject(nameof(OnCompleted)).OnCompleted();
        }

        /// <summary>
        /// Subscribes to the wrapped subject, so a subscriber first gets the current value.
        /// </summary>
        public IDisposable Subscribe(IObserver<T> observer)
        {
            return GetSubject(nameof(Subscribe)).Subscribe(observer);
        }
    }
}
