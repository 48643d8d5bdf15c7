/*
 * Outcome of reading groups, carrying the list of CloudGroup items next to the base result code.
 */
using System.Collections.Generic;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudResultGetGroups : CloudResult
  {
    public CloudResultGetGroups(ECloudResult result, List<CloudGroup> groups) : base(result)
    {
      Groups = groups;
    }

    public List<CloudGroup> Groups { get; set; }
  }
}
