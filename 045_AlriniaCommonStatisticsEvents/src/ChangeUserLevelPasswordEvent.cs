/*
 * Records a user-level password change as two byte levels: the current user's level and the level
 * whose password is affected.
 */
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Change User Level Password")]
    public class ChangeUserLevelPasswordEvent : EventBase
    {
        [DisplayName("Current User")]
        public byte CurrentUser { get; set; }
        
        [DisplayName("Affected User")]
        public byte AffectedUser { get; set; }

        public ChangeUserLevelPasswordEvent(byte currentUser, byte affectedUser)
            : base("ChangeUserLevelPasswordEvent")
        {
            CurrentUser = currentUser;
            AffectedUser = affectedUser;
        }
        
        /// <summary>
        /// Both bytes go out as decimal text, so 4 becomes "4", with no mapping to level names.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "CurrentUser", CurrentUser.ToString() },
                { "AffectedUser", AffectedUser.ToString() }
            };
        }
    }
}
