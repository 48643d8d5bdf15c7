/*
 * User information manager with six fixed user levels, numbered 1 to 6 from UserLevelMin, each
 * tied to a text identifier. The level numbers and text identifiers match the constants in
 * UserLevels.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User
{
    public class UserInfoManager : UserInfoManagerBase
    {
        private const string TextIdObserver = "TXT_36";
        private const string TextIdOperator = "TXT_37";
        private const string TextIdMaintenance = "TXT_38";
        private const string TextIdSpecialist = "TXT_39";
        private const string TextIdService = "TXT_40";
        private const string TextIdAlrinia = "TXT_41";

        private const byte UserLevelMin = 1;

        private List<UserLevel> _availableUserLevels;

        public override List<UserLevel> AvailableUserLevels
        {
            get => _availableUserLevels;
            protected set => _availableUserLevels = value;
        }

        /// <summary>
        /// Private, so outside code must use the public constructor, which builds the level list
        /// first and only then applies the starting level.
        /// </summary>
        private UserInfoManager()
        {
            _availableUserLevels = new List<UserLevel>(6)
            {
                new UserLevel(UserLevelMin        , TextIdObserver),
                new UserLevel(UserLevelMin + 1, TextIdOperator),
                new UserLevel(UserLevelMin + 2, TextIdMaintenance),
                new UserLevel(UserLevelMin + 3, TextIdSpecialist),
                new UserLevel(UserLevelMin + 4, TextIdService),
                new UserLevel(UserLevelMin + 5, TextIdAlrinia)
            };
        }

        /// <summary>
        /// Without an argument the manager starts at level 1, the lowest level in the list.
        /// </summary>
        public UserInfoManager(byte userLevel = UserLevelMin) : this()
        {
            UpdateUserLevel(userLevel);
        }
    }
}
