using System;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// <summary>
    /// A long-running device task with progress (0 to 1), completion and cancellation.
    /// </summary>
    public interface IResponseTask
    {
        string Description { get; set; }

        IObservable<double> Progress { get; }

        double ProgressValue { get; }

        IObservable<bool> Completed { get; }

        bool IsCompleted { get; }

        bool CanBeCanceled { get; }

        void Cancel();
    }
}
