/*
 * Captures an interrupted actuator connection: a reason and ten free-text connection log slots.
 * Each slot becomes its own flat dictionary entry, so the logging service receives eleven
 * key/value pairs named after the properties.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when the app has interrupted a connection to one actor (either via bluetooth or via cloud).]
    /// </summary>
    [DisplayName("Actuator Connection Interrupted")]
    public class ActuatorConnectionInterruptedEvent : EventBase
    {
        /// <summary>
        /// Written as its enum member name in ToDictionary.
        /// </summary>
        [DisplayName("Connection Interrupt Reason")]
        public ConnectionInterruptReason ConnectionInterruptReason { get; set; }
        
        /// <summary>
        /// The ten logs are fixed, separately named slots rather than a collection, so each one
        /// maps to its own key in the flat string dictionary.
        /// </summary>
        [DisplayName("Connection Log 1")]
        public string ConnectionLog1 { get; set; }
        
        [DisplayName("Connection Log 2")]
        public string ConnectionLog2 { get; set; }
        
        [DisplayName("Connection Log 3")]
        public string ConnectionLog3 { get; set; }
        
        [DisplayName("Connection Log 4")]
        public string ConnectionLog4 { get; set; }
        
        [DisplayName("Connection Log 5")]
        public string ConnectionLog5 { get; set; }
        
        [DisplayName("Connection Log 6")]
        public string ConnectionLog6 { get; set; }
        
        [DisplayName("Connection Log 7")]
        public string ConnectionLog7 { get; set; }
        
        [DisplayName("Connection Log 8")]
        public string ConnectionLog8 { get; set; }
        
        [DisplayName("Connection Log 9")]
        public string ConnectionLog9 { get; set; }
        
        [DisplayName("Connection Log 10")]
        public string ConnectionLog10 { get; set; }
        
        
        /// <summary>
        /// All ten log arguments are required positionally; passing null for unused slots is stored
        /// as is and appears as a null value in ToDictionary.
        /// </summary>
        public ActuatorConnectionInterruptedEvent(
            ConnectionInterruptReason connectionInterruptReason,
            string connectionLog1,
            string connectionLog2,
            string connectionLog3,
            string connectionLog4,
            string connectionLog5,
            string connectionLog6,
            string connectionLog7,
            string connectionLog8,
            string connectionLog9,
            string connectionLog10)
            : base(nameof(ActuatorConnectionInterruptedEvent))
        {
            ConnectionInterruptReason = connectionInterruptReason;
            ConnectionLog1 = connectionLog1;
            ConnectionLog2 = connectionLog2;
            ConnectionLog3 = connectionLog3;
            ConnectionLog4 = connectionLog4;
            ConnectionLog5 = connectionLog5;
            ConnectionLog6 = connectionLog6;
            ConnectionLog7 = connectionLog7;
            ConnectionLog8 = connectionLog8;
            ConnectionLog9 = connectionLog9;
            ConnectionLog10 = connectionLog10;
        }
        
        public override Dictionary<string,string> ToDictionary()
        {
            // Always yields exactly eleven entries, whether or not the slots are filled; keys
            // follow nameof, e.g. "ConnectionLog10".
            return new Dictionary<string, string>
            {
                {nameof(ConnectionInterruptReason), ConnectionInterruptReason.ToString()},
                {nameof(ConnectionLog1), ConnectionLog1},
                {nameof(ConnectionLog2), ConnectionLog2},
                {nameof(ConnectionLog3), ConnectionLog3},
                {nameof(ConnectionLog4), ConnectionLog4},
                {nameof(ConnectionLog5), ConnectionLog5},
                {nameof(ConnectionLog6), ConnectionLog6},
                {nameof(ConnectionLog7), ConnectionLog7},
                {nameof(ConnectionLog8), ConnectionLog8},
                {nameof(ConnectionLog9), ConnectionLog9},
                {nameof(ConnectionLog10), ConnectionLog10}
            };
        }
    }
}
