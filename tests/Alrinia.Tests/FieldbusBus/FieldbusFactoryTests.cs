using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet;
using Xunit;
using Factory = Alrinia.Client.Modules.Fieldbus.Common.Logic.FieldbusFactory.Instance;

namespace Alrinia.Tests.FieldbusBus
{
    [Collection("Fieldbus")]
    public class FieldbusFactoryTests
    {
        [Fact]
        public void Create_BuildsTheBusOfTheTypeOnceAndReusesIt()
        {
            var bus = Factory.Create(FieldbusType.Profinet);
            try
            {
                Assert.IsType<Profinet>(bus);
                Assert.Equal(FieldbusType.Profinet, bus.FieldbusType);
                Assert.Same(bus, Factory.Create(FieldbusType.Profinet));
            }
            finally
            {
                bus?.Dispose();
            }
        }

        [Fact]
        public void Create_UnknownTypeGivesNullWithoutException()
        {
            Assert.False(Factory.Create(FieldbusType.Hart, out var bus, out var exception));
            Assert.Null(bus);
            Assert.Null(exception);
        }
    }
}
