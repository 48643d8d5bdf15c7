using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;

using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement
{
    /// <summary>
    /// User level of the session with the actuator. CurrentUserLevelObs streams each change of
    /// CurrentUserLevel.
    /// </summary>
    public interface IActuatorAuthorization
    {
        UserLevel CurrentUserLevel { get; }

        IObservable<UserLevel> CurrentUserLevelObs { get; }
    }
}
