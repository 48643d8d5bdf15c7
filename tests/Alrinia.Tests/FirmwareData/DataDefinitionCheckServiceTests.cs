using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Results;
using Alrinia.FX.App.Common.DataService.Firmware;
using Xunit;

namespace Alrinia.Tests.FirmwareData
{
    /// <summary>
    /// ERP values checked against a data definition file before they are written to a card.
    /// </summary>
    public sealed class DataDefinitionCheckServiceTests : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), "ddcheck_" + Guid.NewGuid().ToString("N") + ".xml");

        public DataDefinitionCheckServiceTests() => File.WriteAllText(_path, FirmwareSaveServiceTests.DefinitionXml);

        public void Dispose() => File.Delete(_path);

        [Fact]
        public async Task CheckValues_ReportsMissingInvalidAndValidCardParameters()
        {
            var results = await RenlanixDataDefinitionCheckService.CheckValuesAsync(_path, new Dictionary<string, string>
            {
                { "X-A00002", "500" },      // PRM_2: above its maximum of 100
                { "X-A01762", "SN-1" },     // PRM_1762: valid serial number
                { "X-A00050", "7" },        // PRM_50: not in the definition
                { "no id", "1" },           // no parameter number: skipped
            });

            var missing = results.Single(x => x.ObjectId == "PRM_50");
            Assert.Equal((ValueSetState.NotSet, "7"), (missing.ValueSetState, missing.InputValue));

            var speed = results.Single(x => x.ObjectId == "PRM_2");
            Assert.Equal((ValueSetState.Error, "500"), (speed.ValueSetState, speed.InputValue));
            Assert.False(string.IsNullOrEmpty(speed.ErrorMessage));

            var serial = results.Single(x => x.ObjectId == "PRM_1762");
            Assert.Equal((ValueSetState.OK, "SN-1", "SN-1"), (serial.ValueSetState, serial.InputValue, serial.UiValue));

            // Only card parameters are reported beside the missing one: PRM_3 is not.
            Assert.Equal(3, results.Count);
        }
    }
}
