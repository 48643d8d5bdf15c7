using System;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers
{
    /// <summary>
    ///      Interface for a protocol which is running into a thread
    /// </summary>
    public interface IRunnable
    {
        /// <summary>
        /// Runs the action on the runnable's own thread; Stop ends that run.
        /// </summary>
        void Run(Action action);
        void Stop();
    }

    public interface IRunnableFactory
    {
        IRunnable Create();
    }
}
