using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User
{
    /// <summary>
    /// Base implementation of an user info manager.
    /// Every module must inherit this class to provide an own implementation depending on the user management implementation of the customer.
    /// Provides generic methods to get user levels by id of a given <see cref="AvailableUserLevels"/> list.
    /// </summary>
    public abstract class UserInfoManagerBase : DisposableNotifyObject, IUserInfoManager
    {
        #region private members
        private UserLevel _userLevel;
        private byte? _highestLevel;

        #endregion

        #region public members

        public BehaviorSubjectEx<UserLevel> UserLevelSubject { get; } = new BehaviorSubjectEx<UserLevel>(null);

        /// <summary>
        /// Computed again on every read and throws on an empty list. OrderBy is stable, so among
        /// equal levels the one listed last wins.
        /// </summary>
        public UserLevel HighestUserLevel => AvailableUserLevels.OrderBy(x => x.Level).Last();

        #endregion

        public UserLevel UserLevel
        {
            get => _userLevel;
            set
            {
                // Subscribers are only notified when RaiseAndSetIfChanged reports a change, so
                // setting the same level again publishes nothing.
                if (RaiseAndSetIfChanged(ref _userLevel, value))
                {
                    UserLevelSubject.GetSubject("UserLevel").OnNext(value);
                }
            }
        }

        /// <summary>
        /// Cached on first read, so later changes to AvailableUserLevels are not reflected. An
        /// empty list makes Last() throw InvalidOperationException.
        /// </summary>
        public byte HighestLevel => _highestLevel ?? (_highestLevel = GetHighestLevel()).Value;

        protected UserInfoManagerBase()
        {
        }

        public abstract List<UserLevel> AvailableUserLevels { get; protected set; }

        private byte GetHighestLevel()
        {
            return AvailableUserLevels.OrderBy(x => x.Level).Last().Level;
        }

        /// <summary>
        /// Finds an user level with the given <paramref name="level"/> in the list of <see cref="AvailableUserLevels"/>
        /// </summary>
        public virtual UserLevel Find(byte level)
        {
            // With duplicate levels the first in list order is returned. Returns null when nothing
            // matches.
            return AvailableUserLevels.FirstOrDefault(x => x.Level == level);
        }

        /// <summary>
        /// Returns false and leaves the current UserLevel untouched when no available level
        /// matches.
        /// </summary>
        public virtual bool UpdateUserLevel(byte level)
        {
            var userLevel = Find(level);

            if (userLevel == null)
            {
                return false;
            }

            UserLevel = userLevel;
            return true;
        }
    }
}
