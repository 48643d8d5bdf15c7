/*
 * Logs an unlock code calculation with the user ID, the serial number and the function name, all
 * passed through as plain strings.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when an unlock code was calculated.]
    /// </summary>
    [DisplayName("Calculate Unlock Code")]
    public class CalculateUnlockCodeEvent : EventBase
    {
        [DisplayName("User ID")]
        public string UserId { get; set; }
        
        [DisplayName("Serial Number")]
        public string SerialNumber { get; set; }
        
        [DisplayName("Function")]
        public string Function { get; set; }
        
        /// <summary>
        /// The arguments are stored unchanged; the base constructor gives Name CalculateUnlockCode
        /// and the current UTC time.
        /// </summary>
        public CalculateUnlockCodeEvent(string userId, string serialNumber, string function)
            : base(nameof(CalculateUnlockCodeEvent))
        {
            UserId = userId;
            SerialNumber = serialNumber;
            Function = function;
        }
        
        public override Dictionary<string,string> ToDictionary()
        {
            // Three entries keyed by property name; null arguments become null values.
            return new Dictionary<string, string>
            {
                {nameof(UserId), UserId},
                {nameof(SerialNumber), SerialNumber},
                {nameof(Function), Function}
            };
        }
    }
}
