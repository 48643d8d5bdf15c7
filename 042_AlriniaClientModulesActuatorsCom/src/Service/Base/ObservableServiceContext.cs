/*
 * Carries a run's progress fraction and outcome; HasError counts cancellation as an error, not
 * only an exception.
 */
using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Base
{
    public class ObservableServiceContext
    {
        public double Progress { get; set; }

        public Exception Exception { get; set; }

        public bool IsCanceled { get; set; }

        public bool HasError => IsCanceled || Exception != null;
    }
}
