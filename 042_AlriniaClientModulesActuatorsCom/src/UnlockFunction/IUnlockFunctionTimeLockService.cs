using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.UnlockFunction
{
    /// <summary>
    /// Tells whether unlocking a function is blocked by the device's time lock, as properties and
    /// as replaying observables (the counterpart of the login pre-check).
    /// </summary>
    public interface IUnlockFunctionTimeLockService : INotifyPropertyChanged
    {
        bool Started { get; }

        Task StartAsync();

        Task StopAsync();

        string UnlockFunctionTimeLockString { get; }

        IObservable<string> UnlockFunctionTimeLockStringObs { get; }

        bool UnlockFunctionTimeLockPending { get; }

        IObservable<bool> UnlockFunctionTimeLockPendingObs { get; }

        bool CanUnlockFunction { get; }

        IObservable<bool> CanUnlockFunctionObs { get; }

        string ErrorMessage { get; }

        IObservable<string> ErrorMessageObs { get; }
    }
}
