using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

using System;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface
{
    /// <summary>
    /// Status interface of the actuator with its input and output side. It is initialized when
    /// both sides are.
    /// </summary>
    public interface IStatusInterfaceService : IDisposable
    {
        IStatusInterface Input { get; }

        IStatusInterface Output { get; }

        IObservable<bool> InitializedChanged { get; }

        bool Initialized { get; }

        ProductType ProductType { get; }

        Task InitAsync();

        Task UnInitAsync();
    }
}
