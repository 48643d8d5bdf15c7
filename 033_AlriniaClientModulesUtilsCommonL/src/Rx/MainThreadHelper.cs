/*
 * Process-wide access to one synchronization context and a matching Rx scheduler, both set by Set
 * at startup. Invoke runs an action synchronously through Send, and BeginInvoke queues it through
 * Post; both throw if Set was never called. SuppressSync and ResumeSync only change what
 * IsSyncContextSet reports, which lets callers such as DisposableNotifyObject run actions inline
 * while suppressed. Invoke and BeginInvoke ignore the flag.
 */
using System;
using System.Reactive.Concurrency;
using System.Threading;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Rx
{
    public static class MainThreadHelper
    {
        #region Vars

        private static                 SynchronizationContext _synchronizationContext;
        private static                 IScheduler             _mainThreadScheduler;

        private const                  string                 ExceptionText = "The SynchronizationContext is null. Please set the SynchronizationContext with the help of Set in App.xaml.cs. Wpf:  MainThreadHelper.Set(new DispatcherSynchronizationContext(Application.Current.Dispatcher));MAUI: MainThreadHelper.Set(Application.Current?.Dispatcher.GetSynchronizationContextAsync().GetAwaiter().GetResult());";
        /// <summary>
        /// Read only by IsSyncContextSet.
        /// </summary>
        private static bool _suppress;
        #endregion

        #region Properties

        public static IScheduler MainThreadScheduler
        {
            // Until Set or the setter is called, this falls back to Scheduler.CurrentThread.
            get => _mainThreadScheduler ?? Scheduler.CurrentThread;
            set => _mainThreadScheduler = value;
        }

        #endregion

        #region Methods
        public static void Set(SynchronizationContext synchronizationContext)
        {
            _synchronizationContext = synchronizationContext;
            // Set also replaces any scheduler assigned earlier through the property.
            MainThreadScheduler     = new SynchronizationContextScheduler(synchronizationContext);
        }

        public static void SuppressSync()
        {
            _suppress = true;
        }

        public static void ResumeSync()

        {
            _suppress = false;
        }

        public static bool IsSyncContextSet()
        {
            // False while suppressed, even if a context is stored.
            return !_suppress && _synchronizationContext != null;
        }

        public static void Invoke(Action action)
        {
            if (_synchronizationContext is null)
            {
                throw new NullReferenceException(ExceptionText);
            }

            // Send blocks the caller until the action has run on the context.
            _synchronizationContext.Send(_ => action(),
                state: null);
        }

        public static void BeginInvoke(Action action)
        {
            if (_synchronizationContext is null)
            {
                throw new NullReferenceException(ExceptionText);
            }

            // Post returns at once and the action runs later on the context.
            _synchronizationContext.Post(_ => action(),
                state: null);
        }

        #endregion
    }
}
