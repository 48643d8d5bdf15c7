/*
 * Pairs a log text with the time stamp it belongs to.
 */
using System;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main
{
    public class DataPointLog
    {
        public string Log { get; set; }

        public DateTime TimeStamp { get; set; }
    }
}
