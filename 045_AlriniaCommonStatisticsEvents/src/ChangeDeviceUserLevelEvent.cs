/*
 * Records a change of a device's user level from one byte value to another, and whether the master
 * password authorised it.
 */
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Change Device User Level")]
    public class ChangeDeviceUserLevelEvent : EventBase
    {
        /// <summary>
        /// A byte, so levels range from 0 to 255; no further range is checked here.
        /// </summary>
        [DisplayName("Old User Level")]
        public byte OldUserLevel { get; set; }
        
        [DisplayName("New User Level")]
        public byte NewUserLevel { get; set; }
        
        [DisplayName("Auth By Master Password")]
        public bool AuthByMasterPassword { get; set; }

        public ChangeDeviceUserLevelEvent(byte oldUserLevel, byte newUserLevel, bool authByMasterPassword)
            : base("ChangeDeviceUserLevelEvent")
        {
            OldUserLevel = oldUserLevel;
            NewUserLevel = newUserLevel;
            AuthByMasterPassword = authByMasterPassword;
        }
        
        /// <summary>
        /// Levels are written as decimal text, so a change from 1 to 3 yields "1" and "3". The flag
        /// becomes True or False.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "OldUserLevel", OldUserLevel.ToString() },
                { "NewUserLevel", NewUserLevel.ToString() },
                { "AuthByMasterPassword", AuthByMasterPassword.ToString() }
            };
        }
    }
}
