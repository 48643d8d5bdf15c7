using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;

using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement
{
    /// <summary>
    /// Watches, between StartAsync and StopAsync, whether a login at the given level is possible
    /// now (the device's level timeout), as properties and as replaying observables.
    /// </summary>
    public interface ILoginPreCheckService : INotifyPropertyChanged
    {
        bool Started { get; }

        Task StartAsync(UserLevel level);

        Task StopAsync();

        string LevelTimeOutString { get; }

        IObservable<string> LevelTimeOutStringObs { get; }

        bool LevelTimeOutPending { get; }

        IObservable<bool> LevelTimeOutPendingObs { get; }

        bool CanLogin { get; }

        IObservable<bool> CanLoginObs { get; }

        string ErrorMessage { get; }

        IObservable<string> ErrorMessageObs { get; }
    }
}
