using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.User
{
    /// <summary>
    /// The user levels of an Imatic device (<see cref="UserLevelEnum"/>); the current level follows
    /// what the device reports after login, logout or a level read.
    /// </summary>
    public class UserInfoManager : UserInfoManagerBase
    {
        private const string TextIdNobody = "STRING_SID_LOGOUTUSER_1";
        private const string TextIdUser = "STRING_SID_ALVUSER_1";
        private const string TextIdMaintenance = "STRING_SID_ALVMAINTENANCE_1";
        private const string TextIdSpecialist = "STRING_SID_ALVSPECIALIST_1";
        private const string TextIdManufacturer = "STRING_SID_ALVMANUFACTURER_1";

        public override List<UserLevel> AvailableUserLevels { get; protected set; }

        public UserInfoManager(byte userLevel = (byte)UserLevelEnum.Nobody)
        {
            AvailableUserLevels = new List<UserLevel>
            {
                new UserLevel((byte)UserLevelEnum.Nobody, TextIdNobody),
                new UserLevel((byte)UserLevelEnum.User, TextIdUser),
                new UserLevel((byte)UserLevelEnum.Maintenance, TextIdMaintenance),
                new UserLevel((byte)UserLevelEnum.Specialist, TextIdSpecialist),
                new UserLevel((byte)UserLevelEnum.Manufacturer, TextIdManufacturer)
            };

            UpdateUserLevel(userLevel);
        }

        /// <summary>
        /// Takes over the level the device reports; a level the device does not know leaves the
        /// current one and returns false.
        /// </summary>
        public bool UpdateDeviceLevel(byte level)
        {
            return UpdateUserLevel(level);
        }
    }
}
