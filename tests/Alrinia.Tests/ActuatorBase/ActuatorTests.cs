using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorMetaData;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Torque;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Xunit;

namespace Alrinia.Tests.ActuatorBase
{
    public class ActuatorTests
    {
        /// <summary>A faceplate that only records whether it is monitoring and whether it was disposed.</summary>
        private sealed class Panel : IActuatorFaceplate, IMonitorable
        {
            public bool Monitoring;
            public int Disposals;
            public Task Init() { Monitoring = true; return Task.CompletedTask; }
            public Task Uninit() { Monitoring = false; return Task.CompletedTask; }
            public void Dispose() => Disposals++;
            public IObservable<bool?> IsRunningCloseStream => Observable.Return<bool?>(null);
            public IObservable<bool?> IsRunningOpenStream => Observable.Return<bool?>(null);
            public IObservable<bool> CanOperate => Observable.Return(false);
            public int RequiredUserLevel => 2;
            public int SetEndPositionsRequiredUserLevel => 3;
            public IActuatorLeds ActuatorLEDs => null;
            public IObservable<CanGetRemoteControl> CanGetRemoteControl => Observable.Return(Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.CanGetRemoteControl.ServiceDeactivated);
            public IActuatorPosition Position => null;
            public IActuatorTorque Torque => null;
            public IActuatorOperationMode OperationMode => null;
            public IObservable<bool> CanExecuteStopCommand => Observable.Return(false);
            public IObservable<bool> CanExecuteOpenCommand => Observable.Return(false);
            public IObservable<bool> CanExecuteCloseCommand => Observable.Return(false);
            public Task<bool> OpenAsync() => Task.FromResult(false);
            public Task<bool> CloseAsync() => Task.FromResult(false);
            public Task<bool> StopAsync() => Task.FromResult(false);
            public Task<bool> ResetAsync() => Task.FromResult(false);
        }

        private sealed class Plain : Actuator
        {
            public Plain(Session session, DefinitionService definition)
                : base(ProductType.AC2, new ActuatorInfo("1.0.0", "1", default(ProtocolVersion), 201, default(DeviceIdentType)), session, definition)
            {
                Faceplate = new Panel();
            }
            public override string SerialNumber => "4711";
            public override IObservable<IActuatorMetadata> ActuatorMetadata => Observable.Return(new ActuatorMetadata());
            public override IObservable<bool> IsConnected => Observable.Return(true);
            public override MenuItemFolder SpecialFunctions => null;
            public override MenuItemFolder DeviceIdFolder => null;
            public override Task DisconnectAsync() { IsDisconnectingRequested = true; return Task.CompletedTask; }
            public override IObservable<ReadDataObjectServiceContext> ReadAllDataObjects(CancellationToken ct) => Observable.Empty<ReadDataObjectServiceContext>();
        }

        [Fact]
        public async Task InitStartsAndUninitStopsTheFaceplate()
        {
            var actuator = new Plain(new Session(1), new DefinitionService(new Repository()));
            var panel = (Panel)actuator.Faceplate;

            await actuator.Init();
            Assert.True(panel.Monitoring);

            await actuator.Uninit();
            Assert.False(panel.Monitoring);
        }

        [Fact]
        public void ActuatorClearsUnreadableValuesUntilDisposed()
        {
            var secret = new Parameter("PRM_1", readLevel: 3);
            secret.ValueAbstract.SetValue("10", OriginOfValue.UserInput);
            var session = new Session(3);
            var actuator = new Plain(session, new DefinitionService(new Repository(secret)));

            actuator.Dispose();
            actuator.Dispose();
            session.Login(1);

            Assert.Equal("10", secret.ValueAbstract.GetValueAsString());
            Assert.Equal(1, ((Panel)actuator.Faceplate).Disposals);
            Assert.True(session.Disposed);

            var other = new Session(3);
            using (new Plain(other, new DefinitionService(new Repository(secret))))
            {
                other.Login(1);
            }
            Assert.True(string.IsNullOrEmpty(secret.ValueAbstract.GetValueAsString()));
        }
    }
}
