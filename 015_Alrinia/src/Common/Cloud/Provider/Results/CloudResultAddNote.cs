/*
 * Outcome of adding a note, carrying the created CloudNote beside the base result code.
 */
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudResultAddNote : CloudResult
  {
    public CloudResultAddNote(ECloudResult result, CloudNote note) : base(result)
    {
      Note = note;
    }

    public CloudNote Note { get; set; }
  }
}
