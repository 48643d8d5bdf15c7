/*
 * Logs the enabling of a function, recording the serial number and the function name as two string
 * entries.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when a function was enabled.]
    /// </summary>
    [DisplayName("Enable Function")]
    public class EnableFunctionEvent : EventBase
    {
        [DisplayName("Serial Number")]
        public string SerialNumber { get; set; }
        
        [DisplayName("Function")]
        public string Function { get; set; }
        
        /// <summary>
        /// Stores both strings unchanged; the base constructor names the event EnableFunction.
        /// </summary>
        public EnableFunctionEvent(string serialNumber, string function)
            : base(nameof(EnableFunctionEvent))
        {
            SerialNumber = serialNumber;
            Function = function;
        }
        
        public override Dictionary<string,string> ToDictionary()
        {
            // Keys follow the property names; a null argument becomes a null value.
            return new Dictionary<string, string>
            {
                {nameof(SerialNumber), SerialNumber},
                {nameof(Function), Function}
            };
        }
    }
}
