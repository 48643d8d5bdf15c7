using System;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface
{
    /// <summary>
    /// One side (inputs or outputs) of the status interface.
    /// </summary>
    public interface IStatusInterface : IDisposable
    {
        IObservable<bool> InitializedChanged { get; }

        bool Initialized { get; }

        Task InitAsync();

        Task UnInitAsync();
    }
}
