/*
 * Records why an actuator connection ended, whether by error or by the user, together with up to
 * ten free-text connection log entries. Each entry sits in its own numbered property rather than
 * in a collection. The constructor therefore takes all ten positionally, and ToDictionary emits
 * the reason plus one key per slot, ConnectionLog1 through ConnectionLog10.
 */
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;
namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Actuator Connection Interrupted")]
    public class ActuatorConnectionInterruptedEvent : EventBase
    {
        /// <summary>
        /// Written out by enum name, so DisconnectByUser arrives as that text rather than as 1.
        /// </summary>
        [DisplayName("Connection Interrupt Reason")]
        public ConnectionInterruptReason ConnectionInterruptReason { get; set; }
        
        /// <summary>
        /// The slots follow no rule beyond their numbers; whatever the caller passes first lands in
        /// ConnectionLog1.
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
        /// All ten log arguments are required and positional. A caller with fewer entries has to
        /// pass null or empty for the rest, and swapping two arguments silently moves text between
        /// slots.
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
            string connectionLog10
        ) : base("ActuatorConnectionInterruptedEvent")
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
        
        /// <summary>
        /// Always yields eleven entries, and slots left null stay in the map with a null value
        /// rather than being dropped. A new slot needs its property, constructor parameter,
        /// assignment and key added together.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "ConnectionInterruptReason", ConnectionInterruptReason.ToString() },
                { "ConnectionLog1", ConnectionLog1 },
                { "ConnectionLog2", ConnectionLog2 },
                { "ConnectionLog3", ConnectionLog3 },
                { "ConnectionLog4", ConnectionLog4 },
                { "ConnectionLog5", ConnectionLog5 },
                { "ConnectionLog6", ConnectionLog6 },
                { "ConnectionLog7", ConnectionLog7 },
                { "ConnectionLog8", ConnectionLog8 },
                { "ConnectionLog9", ConnectionLog9 },
                { "ConnectionLog10", ConnectionLog10 }
            };
        }
    }
}
