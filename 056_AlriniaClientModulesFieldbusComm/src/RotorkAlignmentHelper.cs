using System;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
    /// <summary>
    /// Tells whether a data item belongs to the device description of a Rotork device, whose
    /// process images are laid out in its own alignment.
    /// </summary>
    public static class RotorkAlignmentHelper
    {
        public static bool IsRotorkAlignmentDevice(DataItem dataItem)
        {
            // The vendor is read from the profile of the description that owns the item's image.
            var vendorName = dataItem?.Parent?.Parent?.Profile?.VendorName;

            return vendorName != null && vendorName.IndexOf("Rotork", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
