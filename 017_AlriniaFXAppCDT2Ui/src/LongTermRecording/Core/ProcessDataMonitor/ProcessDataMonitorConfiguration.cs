/*
 * Collects data-object configurations, chart configurations, serial and order numbers, and an
 * error list; every property is settable and starts null.
 */
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor
{
    public class ProcessDataMonitorConfiguration
    {
        public List<DataObjectConfiguration> DataObjects { get; set; }

        public List<ChartConfiguration> Charts { get; set; }

        public string SerialNumber { get; set; }

        public string OrderNumber { get; set; }

        public List<string> Errors { get; set; }
    }
}
