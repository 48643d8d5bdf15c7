using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Xunit;

namespace Alrinia.Tests.Fieldbus
{
    public class DeviceValuesTests
    {
        [Fact]
        public void Vendor_name_can_be_set_and_read()
        {
            var values = new DeviceValues();

            values.VendorName.Value = "ALRINIA";

            Assert.Equal("ALRINIA", values.VendorName.Value);
        }
    }
}
