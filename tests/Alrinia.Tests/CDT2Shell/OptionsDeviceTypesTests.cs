using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Xunit;

namespace Alrinia.Tests.CDT2Shell
{
    public class OptionsDeviceTypesTests
    {
        /// <summary>
        /// File → Options (017 ApplicationOptionsWindowViewModel) builds its device-type list from 017's
        /// ProductVariantsFactory.CreateRenlanixs (compiled into the tests as it stands), each item named by
        /// 050's GetDisplayName; a product type without a name there ends the program.
        /// </summary>
        [Fact]
        public void OptionsDeviceTypeListBuilds()
        {
            var deviceTypes = ProductVariantsFactory.CreateRenlanixs(ApplicationInfo.IsReleaseVersion)
                .Where(x => x.Value != ProductType.GBD)
                .ToList();

            Assert.NotEmpty(deviceTypes);
            Assert.All(deviceTypes, item => Assert.False(string.IsNullOrEmpty(item.DisplayName)));
        }
    }
}
