/*
 * Logs the enabling of a function on a device, identified by serial number and a function string.
 */
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Enable Function")]
    public class EnableFunctionEvent : EventBase
    {
        [DisplayName("Serial Number")]
        public string SerialNumber { get; set; }
        
        [DisplayName("Function")]
        public string Function { get; set; }
        
        public EnableFunctionEvent(string serialNumber, string function) : base("EnableFunctionEvent")
        {
            SerialNumber = serialNumber;
            Function = function;
        }
        
        /// <summary>
        /// Both strings go into the map unchanged. Its keys match those of CalculateUnlockCodeEvent
        /// apart from UserId.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "SerialNumber", SerialNumber },
                { "Function", Function }
            };
        }
    }
}
