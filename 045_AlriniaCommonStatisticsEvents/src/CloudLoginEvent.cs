/*
 * Records a cloud login with two flags: whether auto login is active and whether biometric login
 * was checked.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Cloud Login")]
    public class CloudLoginEvent : EventBase
    {
        [DisplayName("Is Auto Login Active")]
        public bool AutoLoginActive { get; set; }
        
        [DisplayName("Is Biometric Login Checked")]
        public bool IsBiometricLoginChecked { get; set; }

        /// <summary>
        /// isBiometricLoginChecked defaults to false, so callers that pass only the first flag
        /// still report a value for it.
        /// </summary>
        public CloudLoginEvent(bool autoLoginActive, bool isBiometricLoginChecked = false) : base("CloudLoginEvent")
        {
            AutoLoginActive = autoLoginActive;
            IsBiometricLoginChecked = isBiometricLoginChecked;
        }
        
        /// <summary>
        /// Both flags are written by bool.ToString as True or False.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "AutoLoginActive", AutoLoginActive.ToString() },
                { "IsBiometricLoginChecked", IsBiometricLoginChecked.ToString() }
            };
        }
    }
}
