/*
 * Contract for starting and stopping an initialization, with a flag and a stream for the
 * initialized state and two streams of progress values as doubles.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

using System;
using System.Reactive.Disposables;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base
{
    public interface IInitializationService : IDisposable
    {
        Task StartInitialization();
        void StartDeInitialization();
        bool IsInitialized { get; }
        IObservable<bool> IsInitializedChanged { get; }

        IObservable<double> InitializationProgress { get; }
        IObservable<double> Initialize { get; }
    }
}
