using System;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using Alrinia.Tests.ActuatorsRenlanix;
using Alrinia.Tests.ServiceRenlanix;
using Xunit;

namespace Alrinia.Tests.CDT2Firmware
{
    public sealed class CompatibilityRuleReadTests : IDisposable
    {
        // One rule for firmware below 2.0 on PRM_2 twice: PRM_2 > 10 AND NOT PRM_2 > 50. It passes for a
        // value in 11..50 only: neither the default 5 nor an unread value (every expression true) pass it.
        private const string RulesXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<XMLFirmwareCompatibilityFile Version=""1"">
  <Device ProductTypeValue=""{0}"">
    <Rule ID=""R1"" Name=""Speed range"">
      <RuleString>\$\PRM_2\g\10\&amp;&amp;\\!\\$\PRM_2\g\50</RuleString>
      <VersionString>\l\2.0</VersionString>
    </Rule>
  </Device>
</XMLFirmwareCompatibilityFile>";

        private readonly string _definitionFile = Path.Combine(Path.GetTempPath(), "crr_" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly string _rulesFile = Path.Combine(Path.GetTempPath(), "crr_" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly RenlanixStandInDevice _device = new RenlanixStandInDevice();
        private RenlanixService _service;

        public void Dispose()
        {
            _service?.Dispose();
            _device.ToHost.Close2();
            _device.ToDevice.Close2();
            File.Delete(_definitionFile);
            File.Delete(_rulesFile);
        }

        /// <summary>
        /// A connected device's update check (PhysicalDeviceViewModel.UpdateIsUpdatePossible) with a
        /// user rule file: the validator reads the unread data object once from the device, marks it
        /// New, and the rule's second reference reuses the value read.
        /// </summary>
        [Fact]
        public async Task RuleReferencingAnObjectTwice_ReadsItOnce_AndEvaluatesTheDeviceValue()
        {
            _device.Parameters[2] = new byte[] { 42, 0 };
            _service = await RenlanixServiceScreenCallsTests.ConnectAsync(_device, _definitionFile);
            File.WriteAllText(_rulesFile, string.Format(RulesXml, (int)ProductType.AC2));
            var fileService = new FirmwareCompatibilityFileService();
            fileService.Load(_rulesFile);

            bool blocked = await new FirmwareCompatibilityCheckUpdateService(fileService)
                .IsVersionBlocked(new EmbeddedVersion(null, new Version(1, 0, 0), null), _service.DataDefinitionServiceRenlanix, _service);

            Assert.Equal(1, _device.SingleReads);
            Assert.False(blocked);
        }
    }
}
