using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.StatusInterface;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic.GUID;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;
using Xunit;

namespace Alrinia.Tests.ActuatorsImatic
{
    public class ImaticStatusInterfaceTests
    {
        private sealed class TimingOutDevice : IDataObjectReadWriteService
        {
            public Task<ReadValueResult> ReadValueAsync(string ID, CancellationToken cancellationToken = default) => throw new TimeoutException();

            public Task<CommunicationError> WriteValueAsync(string ID, string valueString, byte[] valueBytes, CancellationToken cancellationToken = default) => throw new TimeoutException();
        }

        [Fact]
        public async Task InitAsync_ReadTimesOut_BackgroundPollingResumes()
        {
            using var service = await ImaticDataDefinitionService.Create(version: await new GuidManager().GetLatestVersionAsync());
            var facade = new ImaticDataDefinitionFacade(service);
            facade.FeatureFilter.SetReadWriteService(new TimingOutDevice());
            var statusInterface = new ImaticStatusInterface(facade, null, default);

            await Assert.ThrowsAsync<TimeoutException>(statusInterface.InitAsync);

            Assert.False(DataObjectImatic.InterruptPolling);
        }
    }
}
