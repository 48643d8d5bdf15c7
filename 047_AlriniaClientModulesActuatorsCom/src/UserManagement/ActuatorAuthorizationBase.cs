using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement
{
    /// <summary>
    /// Common base of the family authorizations: the current user level is the one the user info
    /// manager holds, so every level the family confirms there shows in CurrentUserLevel and
    /// CurrentUserLevelObs. The family does login, logout and the level queries on its device.
    /// </summary>
    public abstract class ActuatorAuthorizationBase : IActuatorAuthorization, IDisposable
    {
        protected ActuatorAuthorizationBase(IUserInfoManager userInfoManager)
        {
            UserInfoManager = userInfoManager ?? throw new ArgumentNullException(nameof(userInfoManager));
        }

        public IUserInfoManager UserInfoManager { get; }

        public UserLevel CurrentUserLevel => UserInfoManager.UserLevel;

        /// <summary>
        /// Replays the current level to each new subscriber, then every change.
        /// </summary>
        public IObservable<UserLevel> CurrentUserLevelObs => UserInfoManager.UserLevelSubject.GetSubject(nameof(CurrentUserLevelObs));

        /// <summary>
        /// Levels the user may log in to; families narrow the manager's list.
        /// </summary>
        public IList<UserLevel> AvailableUserLevels { get; protected set; }

        /// <summary>
        /// Null for families without a pre-login check.
        /// </summary>
        public ILoginPreCheckService LoginPreCheckService { get; protected set; }

        public abstract bool CanChangeUserLevelPassword { get; }

        public abstract bool CanLogout { get; }

        public abstract Task<LoginResult> LoginAsync(UserLevel user, string password);

        public abstract Task<LoginResult> LoginAsync(byte level, string password);

        public abstract Task<bool> LogoutAsync();

        public abstract Task<bool> UpdateCurrentUserLevelAsync();

        public abstract Task<bool> ChangePasswordAsync(byte userLevelToBeChanged, string currentUserLevelPassword, string newPassword);

        public virtual void Dispose()
        {
            (LoginPreCheckService as IDisposable)?.Dispose();
        }
    }
}
