using System;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;


namespace Alrinia.Client.Modules.Utils.Common.Logic.Rx
{
    /// <summary>
    /// Wraps a BehaviorSubject so that access after disposal fails with a message naming the
    /// calling member.
    /// </summary>
    public class BehaviorSubjectEx<T>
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
    }
}
