/*
 * Statistic event for a data matrix scan, holding a serial number, a scanning function and a scan
 * result. ToDictionary returns all three as strings keyed by property name, with the result given
 * as its enum member name.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.StatisticDataMatrix.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Statistic Data Matrix")]
    public class StatisticDataMatrixEvent : EventBase
    {
        [DisplayName("Scanning Function")]
        public string ScanningFunction { get; set; }

        [DisplayName("Serial Number")]
        public string SerialNumber { get; set; }

        [DisplayName("Scan Result Type")]
        public ScannerResultTyp ScanResultTyp { get; set; }

        /// <summary>
        /// Arguments come serial number first, then scanning function, the reverse of the order the
        /// properties are declared in; both are strings, so swapping them at a call site still
        /// compiles.
        /// </summary>
        public StatisticDataMatrixEvent(string serialNumber, string scanningFunction, ScannerResultTyp scanResultTyp) : base(nameof(StatisticDataMatrixEvent))
        {
            SerialNumber = serialNumber;
            ScanningFunction = scanningFunction;
            ScanResultTyp = scanResultTyp;
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(SerialNumber), SerialNumber},
                {nameof(ScanningFunction), ScanningFunction},
                {nameof(ScanResultTyp), ScanResultTyp.ToString()}
            };
        }
    }
}
