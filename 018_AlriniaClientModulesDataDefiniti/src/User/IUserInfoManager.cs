using System.Collections.Generic;
using System.ComponentModel;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User
{
    /// <summary>
    /// Current user level and the levels available, as offered by <see cref="UserInfoManagerBase"/>.
    /// </summary>
    public interface IUserInfoManager : INotifyPropertyChanged
    {
        BehaviorSubjectEx<UserLevel> UserLevelSubject { get; }

        UserLevel UserLevel { get; set; }

        UserLevel HighestUserLevel { get; }

        List<UserLevel> AvailableUserLevels { get; }

        UserLevel Find(byte level);

        bool UpdateUserLevel(byte level);
    }
}
