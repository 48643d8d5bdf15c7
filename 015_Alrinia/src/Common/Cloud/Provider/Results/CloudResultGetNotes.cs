/*
 * Outcome of reading notes, carrying the list of CloudNote items next to the base result code.
 */
using System.Collections.Generic;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudResultGetNotes : CloudResult
  {
    public CloudResultGetNotes(ECloudResult result, List<CloudNote> notes) : base(result)
    {
      Notes = notes;
    }

    public List<CloudNote> Notes { get; set; }
  }
}
