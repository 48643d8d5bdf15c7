using System.Threading.Tasks;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic.GUID;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Xunit;

namespace Alrinia.Tests.DataFiles
{
    /// <summary>
    /// The GUID list and data definition 041 ships: a connect falls back to the listed version, and
    /// its definition loads (as the example parameterisation loads it) with the objects the Imatic
    /// actuator reads while it is built.
    /// </summary>
    public class ImaticDataFileTests
    {
        [Fact]
        public async Task DefinitionOfTheListedVersion_LoadsWithTheObjectsTheActuatorReads()
        {
            using var service = await ImaticDataDefinitionService.Create(version: await new GuidManager().GetLatestVersionAsync());
            var facade = new ImaticDataDefinitionFacade(service);

            Assert.All(new DataObject[]
            {
                facade.FeatureFilter, facade.TagKKS, facade.CommissionNumber, facade.ActuatorSerialNumber, facade.ActualValueArray,
                facade.OperationMode, facade.SwitchingOffMode, facade.TrippingTorqueOpen, facade.TrippingTorqueClose, facade.TrippingTorqueMax,
            }, Assert.NotNull);
        }
    }
}
