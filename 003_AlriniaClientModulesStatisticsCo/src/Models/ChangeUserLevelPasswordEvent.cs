using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when a user has successfully opened the change user level password view of a connected device in the 'Device Security' menu.]
    /// </summary>
    [DisplayName("Change User Level Password")]
    public class ChangeUserLevelPasswordEvent : EventBase
    {
        [DisplayName("Current User")]
        public byte CurrentUser { get; set; }
        
        [DisplayName("Affected User")]
        public byte AffectedUser { get; set; }
        
        /// <summary>
        /// Both users are byte level IDs. Name becomes "ChangeUserLevelPassword".
        /// </summary>
        public ChangeUserLevelPasswordEvent(byte currentUser, byte affectedUser)
            : base(nameof(ChangeUserLevelPasswordEvent))
        {
            CurrentUser = currentUser;
            AffectedUser = affectedUser;
        }
        
        public override Dictionary<string, string> ToDictionary()
        {
            // IDs are sent as decimal text, for example 4 becomes "4".
            return new Dictionary<string, string>
            {
                {nameof(CurrentUser), CurrentUser.ToString()},
                {nameof(AffectedUser), AffectedUser.ToString()}
            };
        }
    }
}
