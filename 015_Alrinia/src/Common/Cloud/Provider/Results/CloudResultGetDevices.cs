/*
 * Outcome of reading several devices, carrying the list of CloudDevice items next to the base
 * result code.
 */
using System.Collections.Generic;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudResultGetDevices : CloudResult
  {
    public CloudResultGetDevices(ECloudResult result, List<CloudDevice> devices) : base(result)
    {
      Devices = devices;
    }

    public List<CloudDevice> Devices { get; set; }
  }
}
