/*
 * Outcome of reading snapshots, carrying a list of Snapshot contracts through a property named
 * Notes.
 */
using System.Collections.Generic;
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Enums;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudResultGetSnapshots : CloudResult
  {
    public CloudResultGetSnapshots(ECloudResult result, List<Snapshot> notes) : base(result)
    {
      Notes = notes;
    }

    public List<Snapshot> Notes { get; set; }
  }

}
