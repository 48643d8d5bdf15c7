/*
 * Pairs an address and a virtual address with a list of field device view models.
 */
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration
{
    public class CombinedAddress
    {
        public uint Address { get; set; }
        public uint VirtualAddress { get; set; }
        public List<ViewModels.FieldDeviceViewModel> Devices { get; set; }
    }
}
