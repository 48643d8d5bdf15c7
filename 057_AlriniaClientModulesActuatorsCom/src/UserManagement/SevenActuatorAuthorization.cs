/*
 * Adapts a device's user-management protocol to the shared actuator authorization base: it reads
 * the login method, the user list and the current level, and runs login, logout, password change
 * and user add/delete through the communication manager. InitializeAsync sets everything up. It
 * reads the login method, hands it to the user info manager and the observable, and loads either
 * the user list or the device levels. It then reads the current level and starts monitoring the
 * current-level data point with this object as the monitor. A successful login, add or delete
 * re-reads device state, so the cached level lists follow the device. Protocol response codes are
 * mapped to result enums, and a code with no mapping throws ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Authorization;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using UserLevel = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User.UserLevel;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.UserManagement
{
    public class SevenActuatorAuthorization : ActuatorAuthorizationBase, IMonitorable
    {
        private readonly UserInfoManager _userInfoManager;
        private readonly SevenProtoCommunicationManager _communicationManager;
        private readonly SevenDataDefinitionFacade _sevenDataDefinitionFacade;
        public UserLoginMethod UserLoginMethod { get; set; }
        /// <summary>
        /// Starts as username-based until InitializeAsync publishes the value read from the device;
        /// as a BehaviorSubject it replays the latest method to each new subscriber.
        /// </summary>
        public BehaviorSubject<UserLoginMethod> CurrentUserLoginMethodeObservable { get; } = new(UserLoginMethod.UserLoginUsernameBased);
        /// <summary>
        /// Password change and logout need a level above 1, so both are false at level 1 or below.
        /// </summary>
        public override bool CanChangeUserLevelPassword => CurrentUserLevel.Level > 1;
        public override bool CanLogout => CurrentUserLevel.Level > 1;
        /// <summary>
        /// Adding and deleting users need username-based login and level 5 or higher; under any
        /// other login method they are false at every level.
        /// </summary>
        public bool CanAddUser => IsUsernameBasedLogin && (CurrentUserLevel.Level >= 5);
        public bool CanDeleteUser => IsUsernameBasedLogin && (CurrentUserLevel.Level >= 5);
        public bool IsUsernameBasedLogin => UserLoginMethod == UserLoginMethod.UserLoginUsernameBased;
        public IList<UserLevel> AvailableDeviceLevels { get; set; }

        public SevenActuatorAuthorization(UserInfoManager userInfoManager, SevenDataDefinitionFacade facade, SevenProtoCommunicationManager communicationManager) : base(userInfoManager)
        {
            _userInfoManager = userInfoManager;
            _communicationManager = communicationManager;
            _sevenDataDefinitionFacade = facade;
            LoginPreCheckService = new LoginPreCheckService(facade);
        }
        public async Task InitializeAsync()
        {
            // Only cancellation is swallowed, and it ends initialization part way. Steps already
            // done stay in effect, and monitoring is not started if cancellation comes before
            // Init. Other exceptions reach the caller.
            try
            {
                // UserLoginMethod must be set before UpdateCurrentUserLevelAsync runs, because
                // that method uses it to choose between the user's Id and Level.
                UserLoginMethod = await _communicationManager.ReadLoginMethodAsync();
                _userInfoManager.SetMode(UserLoginMethod);
                CurrentUserLoginMethodeObservable.OnNext(UserLoginMethod);
                if (UserLoginMethod == UserLoginMethod.UserLoginUsernameBased)
                {
                    var result = await _communicationManager.ListUsersAsync();
                    UpdateUsers(result);
                }
                else
                {
                    // Without username-based login, levels at or below 1 are left out of the
                    // choices; for example, device levels 1, 2 and 3 give 2 and 3.
                    AvailableUserLevels = _userInfoManager.AvailableDeviceLevels.Where(userLevel => userLevel.Level > 1).ToList();
                }

                await UpdateCurrentUserLevelAsync();
                await Init();
            }
            catch (OperationCanceledException)
            {
            }
        }
        public override async Task<LoginResult> LoginAsync(UserLevel user, string password)
        {
            var result = await _communicationManager.LoginAsync(user, password);
            // UserNotFound and RegistrationLocked both become Failed, so callers cannot tell them
            // apart.
            var type = result switch
            {
                UserLoginResponseCode.Success => LoginResultType.Succeded,
                UserLoginResponseCode.UserNotFound => LoginResultType.Failed,
                UserLoginResponseCode.RegistrationLocked => LoginResultType.Failed,
                UserLoginResponseCode.WrongPassword => LoginResultType.WrongPassword,
                UserLoginResponseCode.Undefined => LoginResultType.InternalError,
                _ => throw new ArgumentOutOfRangeException()
            };
            // Only a successful login re-reads the level from the device; a failed one leaves
            // CurrentUserLevel unchanged.
            if (type == LoginResultType.Succeded)
            {
                await UpdateCurrentUserLevelAsync();
            }

            return new LoginResult(type);
        }
        public override Task<LoginResult> LoginAsync(byte deviceLevel, string password)
        {
            // Wraps the raw level in a UserLevel with an empty name and reuses the same login
            // path, including the level refresh.
            return LoginAsync(new UserLevel(deviceLevel, ""), password);
        }
        public override async Task<bool> LogoutAsync()
        {
            // Logout is a login to the OperationValue level with an empty password.
            var logoutResult =
                await _communicationManager.LoginAsync(new UserLevel((byte)UserLevelType.OperationValue, ""), "");
            if (logoutResult != UserLoginResponseCode.Success)
            {
                return false;
            }

            // On success the level is written locally without reading it back from the device.
            _userInfoManager.UpdateDeviceLevel((byte)UserLevelType.OperationValue);
            return true;

        }
        public override async Task<bool> UpdateCurrentUserLevelAsync()
        {
            var userResponse = await _communicationManager.ReadCurrentUserAsync();
            // A null response returns false and leaves the stored level unchanged.
            if (userResponse == null)
            {
                return false;
            }

            // Under username-based login the user's Id is stored as the level key; otherwise the
            // Level is stored. Both are cast to byte.
            var result = UserInfoManager.UpdateUserLevel(UserLoginMethod == UserLoginMethod.UserLoginUsernameBased
                ? (byte)userResponse.Id
                : (byte)userResponse.Level);
            return result;
        }
        public override async Task<bool> ChangePasswordAsync(byte userLevelToBeChanged, string currentUserLevelPassword,
            string newPassword)
        {
            var response = await _communicationManager.ChangePasswordAsync(
                userLevelToBeChanged, currentUserLevelPassword, newPassword);
            return response;
        }
        public async Task<AddUserResult> AddUser(string username, byte userLevel, string password)
        {
            var result = await _communicationManager.AddUserAsync(username, userLevel, password);
            // A null result makes the switch value null, which reaches the default arm and throws.
            var response = result?.Code switch
            {
                CreateUserResponseCode.Success => AddUserResultType.Success,
                CreateUserResponseCode.InsufficientPasswordStrength => AddUserResultType.InsufficientPasswordStrength,
                CreateUserResponseCode.InsufficientRights => AddUserResultType.InsufficientRights,
                CreateUserResponseCode.LevelOutOfRange => AddUserResultType.LevelOutOfRange,
                CreateUserResponseCode.MaxUserAccountReached => AddUserResultType.MaxUserAccountReached,
                CreateUserResponseCode.UserNameNotCorrect => AddUserResultType.UserNameNotCorrect,
                _ => throw new ArgumentOutOfRangeException()
            };
            // The user list is fetched again only after a successful add, so AvailableUserLevels
            // shows the new account.
            if (result?.Code == CreateUserResponseCode.Success)
            {
                var users = await _communicationManager.ListUsersAsync();
                UpdateUsers(users);
            }
            return new AddUserResult(response);
        }
        public async Task<DelUserResult> DeleteUser(uint userId)
        {
            // The id is narrowed to byte, so ids above 255 keep only their low 8 bits; for
            // example, 257 becomes 1.
            var result = await _communicationManager.DeleteUserAsync((byte)userId);
            // The list is refreshed before the code is mapped, so a successful delete is reflected
            // even though the result object is built afterwards.
            if(result == DeleteUserResponseCode.Success)
            {
                var users = await _communicationManager.ListUsersAsync();
                UpdateUsers(users);
            }
            var response = result switch
            {
                DeleteUserResponseCode.Success => DelUserResultType.Succeess,
                DeleteUserResponseCode.InsufficientRights => DelUserResultType.InsufficientRights,
                DeleteUserResponseCode.UserNotFound => DelUserResultType.UserNotFound,
                _ => throw new ArgumentOutOfRangeException()
            };
            return new DelUserResult(response);
        }
        public async Task Init()
        {
            // Registers this instance as a monitor of the current-level data point; Uninit must be
            // called on the same instance to stop monitoring.
            await _sevenDataDefinitionFacade.UserCurrentLevel.StartMonitoringAsync(this);
        }
        public async Task Uninit()
        {
            await _sevenDataDefinitionFacade.UserCurrentLevel.StopMonitoringAsync(this);
        }
        private void UpdateUsers(System.Collections.Generic.List<UserLevel> userLevels)
        {
            // Both properties are read back from the user info manager after the update, so they
            // hold its processed lists rather than the raw protocol list.
            _userInfoManager.UpdateAvailableUserLevels(userLevels);
            AvailableUserLevels = _userInfoManager.AvailableUserLevels;
            AvailableDeviceLevels = _userInfoManager.AvailableDeviceLevels;
        }
    }
}
