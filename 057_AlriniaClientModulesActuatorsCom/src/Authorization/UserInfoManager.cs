using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using UserLevel = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User.UserLevel;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Authorization
{
    /// <summary>
    /// User levels of a Seven actuator. The device levels (1 to 13) are fixed; in username-based
    /// login the selectable entries are the accounts the device lists, and the current user is
    /// found by its user id, otherwise by its level.
    /// </summary>
    public class UserInfoManager : UserInfoManagerBase
    {
        private UserLoginMethod _mode = UserLoginMethod.UserLoginRoleBased;

        public UserInfoManager()
        {
            AvailableDeviceLevels = Enum.GetValues(typeof(UserLevelType)).Cast<UserLevelType>()
                .Select(x => new UserLevel((byte)x, x.ToString())).ToList();
            AvailableUserLevels = AvailableDeviceLevels;
            // Starts at the base level, the one logout returns to, until the device reports the
            // current user; the data definition's level rules need a current level from the start.
            UpdateUserLevel((byte)UserLevelType.OperationValue);
        }

        public override List<UserLevel> AvailableUserLevels { get; protected set; }

        /// <summary>
        /// Every level the device knows, whatever the login method.
        /// </summary>
        public List<UserLevel> AvailableDeviceLevels { get; }

        public bool IsUsernameBased => _mode == UserLoginMethod.UserLoginUsernameBased;

        /// <summary>
        /// Switches between username-based and level-based login. Leaving username-based login
        /// makes the device levels selectable again.
        /// </summary>
        public void SetMode(UserLoginMethod mode)
        {
            _mode = mode;
            if (!IsUsernameBased)
                AvailableUserLevels = AvailableDeviceLevels;
        }

        /// <summary>
        /// Takes over the accounts the device listed; a null list (no answer) keeps the current one.
        /// </summary>
        public void UpdateAvailableUserLevels(List<UserLevel> userLevels)
        {
            if (userLevels != null)
                AvailableUserLevels = userLevels;
        }

        /// <summary>
        /// Sets the current level to a device level (as after logout), whatever the login method.
        /// </summary>
        public bool UpdateDeviceLevel(byte level)
        {
            var deviceLevel = AvailableDeviceLevels.FirstOrDefault(x => x.Level == level);
            if (deviceLevel == null)
                return false;

            UserLevel = deviceLevel;
            return true;
        }

        /// <summary>
        /// In username-based login the key is the account's user id, otherwise the level.
        /// </summary>
        public override UserLevel Find(byte level)
        {
            return IsUsernameBased
                ? AvailableUserLevels.FirstOrDefault(x => x.UserId == level)
                : base.Find(level);
        }
    }
}
