/*
 * Pairs a data point with a string identifier; both start null.
 */
namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor
{
    public class RecordPoint
    {
        public string Identifier { get; set; }

        public DataPoint DataPoint { get; set; }
    }
}
