// Stand-in for SciChart: update suspension (nested suspend scopes; the target redraws once the last scope ends).
using System;

namespace SciChart.Core.Framework
{
    public interface IUpdateSuspender : IDisposable
    {
        bool ResumeTargetOnDispose { get; set; }
    }

    public interface ISuspendable
    {
        bool IsSuspended { get; }
        IUpdateSuspender SuspendUpdates();
        void ResumeUpdates(IUpdateSuspender suspender);
        void DecrementSuspend();
    }

    /// <summary>Counts open suspend scopes of one target; resumes the target when the last one is disposed.</summary>
    public sealed class UpdateSuspender : IUpdateSuspender
    {
        private readonly ISuspendable _target;
        private bool _disposed;

        public UpdateSuspender(ISuspendable target)
        {
            _target = target;
            ResumeTargetOnDispose = true;
        }

        public bool ResumeTargetOnDispose { get; set; }

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            if (ResumeTargetOnDispose) _target.ResumeUpdates(this);
            else _target.DecrementSuspend();
        }
    }
}
