/*
 * Carries lists of added points and added derivation points, three single named points, and a
 * count of points to remove.
 */
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor
{
  public class DataPointEventArgs
    {
    public List<DataPoint> AddedPoints { get; set; }

    public List<DataPoint> AddedDerivationPoints { get; set; }

    public DataPoint InitialProxyPoint { get; set; }

    public DataPoint DummyPoint { get; set; }

    public DataPoint GrowByPoint { get; set; }

    public int RemoveCount { get; set; }
  }
}
