/*
 * Handles user authorization on the actuator by forwarding login, logout and level queries to the
 * communication manager. When a call succeeds, it writes the resulting device level into the
 * shared user info manager. The constructor starts a level query right away without waiting for
 * it, so the stored level may only be set shortly after construction. Login results are mapped to
 * one of three outcomes: success, a dynamic code to show, or invalid.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.User;
using Serilog;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic
{
    public class ImaticActuatorAuthorization :ActuatorAuthorizationBase
    {
        private readonly IImaticCommunicationManager _communicationManager;
        private UserInfoManager _userInfoManagerImatic;

        public override bool CanChangeUserLevelPassword => true;

        /// <summary>
        /// Logout is offered only while the current level number is above 1.
        /// </summary>
        public override bool CanLogout => CurrentUserLevel.Level > 1;

        public ImaticActuatorAuthorization(IUserInfoManager userInfoManager, IImaticCommunicationManager communicationManager) : base(userInfoManager)
        {
            // The injected manager must be the concrete UserInfoManager, otherwise this cast
            // throws InvalidCastException; a null reference passes the cast unchanged.
            _userInfoManagerImatic = (UserInfoManager)userInfoManager;
            _communicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));

            // The level query runs in the background; the constructor returns before the device
            // answers, and the level is written when the answer arrives.
            Observable.FromAsync(UpdateCurrentUserLevelAsync).Subscribe();

            AvailableUserLevels = new List<UserLevel>(UserInfoManager.AvailableUserLevels);
        }

        public override Task<LoginResult> LoginAsync(UserLevel deviceLevel, string password)
        {
            return LoginAsync(deviceLevel.Level, password);
        }

        public override async Task<LoginResult> LoginAsync(byte deviceLevel, string password)
        {
            var result = await _communicationManager.LoginAsync(deviceLevel, password);

            if (result.Success)
            {
                // Only a successful login changes the stored level; the other two outcomes leave
                // it as it was.
                _userInfoManagerImatic.UpdateDeviceLevel(deviceLevel);
                return new LoginResult(LoginResultType.Success);
            }
            else
            if (result.DynamicCodeRequired)
            {
                // The code returned by the device is carried in the result so the caller can
                // display it.
                return new LoginResultDynamicCode(LoginResultType.ShowCode, result.Code);
            }
            else
            {
                return new LoginResult(LoginResultType.Invalid);
            }
        }

        public override async Task<bool> LogoutAsync()
        {
            var isSuccess = await _communicationManager.LogoutAsync();

            if (isSuccess)
            {
                // A failed logout leaves the stored level untouched; only success resets it to
                // Nobody.
                _userInfoManagerImatic.UpdateDeviceLevel((byte)UserLevelEnum.Nobody);
            }
            return isSuccess;
        }

        public override async Task<bool> UpdateCurrentUserLevelAsync()
        {
            var currentULevel = await _communicationManager.GetCurrentUserLevelAsync();

            if (currentULevel != null)
            {
                _userInfoManagerImatic.UpdateDeviceLevel(currentULevel.Value);
            }

            // The result is true only when the device reported a level; a null answer keeps the
            // previously stored level.
            return currentULevel != null;
        }

        public override Task<bool> ChangePasswordAsync(
            byte userLevelToBeChanged,
            string currentUserLevelPassword,
            string newPassword
        )
        {
            throw new NotImplementedException();
        }
    }
}
