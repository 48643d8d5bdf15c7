/*
 * Records an unlock-code calculation as a three-field event, identified by user ID, serial number
 * and a function string.
 */
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Calculate Unlock Code")]
    public class CalculateUnlockCodeEvent : EventBase
    {
        [DisplayName("User ID")]
        public string UserId { get; set; }
        
        [DisplayName("Serial Number")]
        public string SerialNumber { get; set; }
        
        [DisplayName("Function")]
        public string Function { get; set; }
        
        public CalculateUnlockCodeEvent(string userId, string serialNumber, string function) : base("CalculateUnlockCodeEvent")
        {
            UserId = userId;
            SerialNumber = serialNumber;
            Function = function;
        }
        
        /// <summary>
        /// All three strings are copied into the map as they are. The event carries only these
        /// identifiers and no code value.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "UserId", UserId },
                { "SerialNumber", SerialNumber },
                { "Function", Function }
            };
        }
    }
}
