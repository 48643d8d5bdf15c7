/*
 * Statistic event reporting unexpected behavior with a serial number, a firmware version and a
 * description. The constructor sets all three; Description has no setter, so it keeps its
 * constructed value, while the other two can still be changed. ToDictionary uses the property
 * names as keys.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Unexpected Behavior")]
    public class UnexpectedBehaviorEvent : EventBase
    {
        [DisplayName("Serial Number")]
        public string SerialNo { get; set; }

        [DisplayName("Firmware Version")]
        public string FirmwareVersion { get; set; }

        [DisplayName("Description")]
        public string Description { get; }

        public UnexpectedBehaviorEvent(string serialNo, string firmwareVersion, string description) : base(nameof(UnexpectedBehaviorEvent))
        {
            SerialNo = serialNo;
            FirmwareVersion = firmwareVersion;
            Description = description;
        }

        /// <summary>
        /// The key is "SerialNo", not the "Serial Number" label.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(SerialNo), SerialNo},
                {nameof(FirmwareVersion), FirmwareVersion},
                {nameof(Description), Description}
            };
        }
    }
}
