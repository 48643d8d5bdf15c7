/*
 * Captures the SynchronizationContext of the thread that constructs it. The value is null when
 * that thread has none.
 */
using System.Threading;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers
{
    public class ExceptionContext
    {
        public ExceptionContext()
        {
            SynchronizationContext = SynchronizationContext.Current;
        }

        public SynchronizationContext SynchronizationContext { get; private set; }
    }
}
