/*
 * Plain data holders: a log file wraps a list of entries, each with a Bluetooth address, serial
 * number and timestamp.
 */
using System;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector
{
    public class SnapshotCollectorLogFile
    {
        public SnapshotCollectorLogFile()
        {
            // Starts empty, so callers can add entries at once.
            SnapshotCollectorLogs = new List<SnapshotCollectorLog>();
        }

        public List<SnapshotCollectorLog> SnapshotCollectorLogs { get; set; }
    }
    public class SnapshotCollectorLog
    {
        public string BluetoothAddress { get; set; }
        public string SerialNumber { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
