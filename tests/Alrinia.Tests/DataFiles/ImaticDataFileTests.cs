using System.Linq;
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
    /// its definition loads (as the example parameterisation loads it) with every object the Imatic
    /// facade gets, which the actuator and its view model read while they are built.
    /// </summary>
    public class ImaticDataFileTests
    {
        [Fact]
        public async Task DefinitionOfTheListedVersion_LoadsWithEveryObjectTheFacadeGets()
        {
            using var service = await ImaticDataDefinitionService.Create(version: await new GuidManager().GetLatestVersionAsync());
            var facade = new ImaticDataDefinitionFacade(service);

            var members = typeof(ImaticDataDefinitionFacade).GetProperties()
                .Where(x => typeof(DataObject).IsAssignableFrom(x.PropertyType));
            Assert.All(members, x => Assert.True(x.GetValue(facade) != null, x.Name));
        }
    }
}
