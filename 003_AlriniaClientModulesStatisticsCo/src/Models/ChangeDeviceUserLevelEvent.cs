using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when a connected device user level was changed.]
    /// </summary>
    [DisplayName("Change Device User Level")]
    public class ChangeDeviceUserLevelEvent : EventBase
    {
        /// <summary>
        /// Gets or sets the ID of the old user level.
        /// </summary>
        [DisplayName("Old User Level")]
        public byte OldUserLevel { get; set; }
        
        /// <summary>
        /// Gets or sets the ID of the new user level.
        /// </summary>
        [DisplayName("New User Level")]
        public byte NewUserLevel { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether [authentication by master password].
        /// </summary>
        [DisplayName("Auth By Master Password")]
        public bool AuthByMasterPassword { get; set; }
        
        /// <summary>
        /// Levels are raw byte IDs. Name becomes "ChangeDeviceUserLevel". Nothing checks that old
        /// and new differ.
        /// </summary>
        public ChangeDeviceUserLevelEvent(byte oldUserLevel, byte newUserLevel, bool authByMasterPassword)
            : base(nameof(ChangeDeviceUserLevelEvent))
        {
            OldUserLevel = oldUserLevel;
            NewUserLevel = newUserLevel;
            AuthByMasterPassword = authByMasterPassword;
        }
        
        public override Dictionary<string, string> ToDictionary()
        {
            // Bytes are sent as decimal text, for example 2 becomes "2". The bool becomes "True"
            // or "False".
            return new Dictionary<string, string>
            {
                {nameof(OldUserLevel), OldUserLevel.ToString()},
                {nameof(NewUserLevel), NewUserLevel.ToString()},
                {nameof(AuthByMasterPassword), AuthByMasterPassword.ToString()}
            };
        }
    }
}
