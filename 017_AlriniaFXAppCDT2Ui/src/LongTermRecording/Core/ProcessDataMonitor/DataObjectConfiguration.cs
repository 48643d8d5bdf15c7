/*
 * Groups data points under one string identifier; both properties start null.
 */
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor
  {
  public class DataObjectConfiguration
    {
    public string Identifier { get; set; }
    public List<DataPoint> DataPoints { get; set; }
  }
}
