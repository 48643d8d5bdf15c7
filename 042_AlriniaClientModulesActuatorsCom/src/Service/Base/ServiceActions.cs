/*
 * Bundles up to three optional callbacks for the next, error and completed notifications of an
 * ObservableService, each of which may stay null.
 */
using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Base
{
    /// <summary>
    /// Benachrichtigungs-Aktionen des Service
    /// </summary>
    public class ServiceActions
    {
        public Action<ObservableService> OnNext { get; set; }

        public Action<Exception> OnError { get; set; }

        public Action OnCompleted { get; set; }

        /// <summary>
        /// False only when all three callbacks are null.
        /// </summary>
        public bool IsAtLeastOneDefined => OnNext != null || OnError != null || OnCompleted != null;

        public ServiceActions(Action<ObservableService> onNext = null, Action<Exception> onError = null,
            Action onCompleted = null)
        {
            OnNext = onNext;
            OnError = onError;
            OnCompleted = onCompleted;
        }

        /// <summary>
        /// A single parameterless Action binds here, since it cannot convert to
        /// Action&lt;ObservableService&gt;; OnNext and OnError stay null.
        /// </summary>
        public ServiceActions(Action onCompleted = null)
        {
            OnNext = null;
            OnError = null;
            OnCompleted = onCompleted;
        }
    }
}
