using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorMetaData;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Xunit;

namespace Alrinia.Tests.ImaticConnect
{
    /// <summary>
    /// ImaticExplorer3's device-level list (the ribbon hands AuthorizationViewModel.LoginOnPick its PIN dialog):
    /// a picked level is logged in to through ImaticActuatorAuthorization with the PIN the user enters.
    /// </summary>
    public class DeviceLevelLoginTests
    {
        private const string RightPin = "4711";

        /// <summary>An Imatic link that takes a login with the right PIN only and then holds the level logged in to;
        /// like the legacy link it reports no level of its own.</summary>
        private sealed class StandInCommunicationManager : IImaticCommunicationManager
        {
            public byte Level = (byte)UserLevelEnum.Nobody;
            public int Logins;

            public Task<LoginResponse> LoginAsync(byte level, string password)
            {
                Logins++;
                if (password == RightPin)
                    Level = level;
                return Task.FromResult(new LoginResponse(password == RightPin));
            }

            public Task<byte?> GetCurrentUserLevelAsync() => Task.FromResult<byte?>(null);
            public Task<bool> LogoutAsync() => throw new NotSupportedException();
            public ImaticCommunicationManagerType Type => ImaticCommunicationManagerType.Legacy;
            public Task<string> ReadParameterAsync(byte slot, byte index, byte structIndex = 0, CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task<bool> WriteParameterAsync(string value, byte slot, byte index, byte structIndex = 0, CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task<bool> TorqueNormDriveAsync(byte direction) => throw new NotSupportedException();
            public Task<bool> RestartActuatorAsync() => throw new NotSupportedException();
            public IObservable<byte[]> ReadObs { get; set; }
            public IObservable<byte[]> WriteObs { get; set; }
            public IObservable<bool> IsRunningObs => Observable.Return(true);
            public IObservable<CommunicationErrorEventArgs> CommunicationErrorObs => Observable.Never<CommunicationErrorEventArgs>();
            public Task PauseAsync() => Task.CompletedTask;
            public Task ResumeAsync() => Task.CompletedTask;
            public void Dispose() { }
        }

        /// <summary>A connected Imatic actuator with the authorization ImaticActuatorFactory gives it.</summary>
        private sealed class StandInActuator(IActuatorAuthorization authorization) : IActuator
        {
            public IActuatorAuthorization Authorization { get; } = authorization;
            public ProductType ProductType => ProductType.iMatic;
            public string SerialNumber => null;
            public IActuatorFaceplate Faceplate => null;
            public IObservable<IActuatorFieldbus> Fieldbus => Observable.Never<IActuatorFieldbus>();
            public ActuatorInfo ActuatorInfo => null;
            public IObservable<IActuatorMetadata> ActuatorMetadata => Observable.Never<IActuatorMetadata>();
            public IObservable<bool> IsConnected => Observable.Return(true);
            public Task DisconnectAsync() => Task.CompletedTask;
            public IDataDefinitionService DataDefinitionService => null;
            public IStatusInterfaceService StatusInterface => null;
            public MenuItemFolder MainMenu => null;
            public bool AllDataObjectsRead { get; set; }
            public IObservable<ReadDataObjectServiceContext> ReadAllDataObjects(CancellationToken ct) => throw new NotSupportedException();
            public void Dispose() { }
        }

        private readonly StandInCommunicationManager _device = new StandInCommunicationManager();
        private readonly List<LoginResult> _refusals = new List<LoginResult>();
        private readonly AuthorizationViewModel _levels;

        public DeviceLevelLoginTests()
        {
            var authorization = new ImaticActuatorAuthorization(new UserInfoManager(), _device);
            _levels = new AuthorizationViewModel(Observable.Return<IActuator>(new StandInActuator(authorization)));
        }

        private void PickMaintenanceWith(string pinEntered)
        {
            _levels.LoginOnPick(() => Task.FromResult(pinEntered), _refusals.Add);
            _levels.AvailableDeviceLevels.SelectedItem = _levels.AvailableDeviceLevels[(int)UserLevelEnum.Maintenance - 1];
        }

        [Fact]
        public void PickedLevel_IsLoggedInToWithTheEnteredPin()
        {
            PickMaintenanceWith(RightPin);

            Assert.Equal((byte)UserLevelEnum.Maintenance, _device.Level);
            Assert.Equal((byte)UserLevelEnum.Maintenance, _levels.CurrentUserLevel.Level);
            Assert.Equal<object>((byte)UserLevelEnum.Maintenance, _levels.AvailableDeviceLevels.SelectedItem.ValueObject);
            Assert.Empty(_refusals);
        }

        [Fact]
        public void WrongPin_LeavesTheLevel_IsReportedInvalid_AndSelectsTheCurrentLevelAgain()
        {
            PickMaintenanceWith("0000");

            Assert.Equal(1, _device.Logins);
            Assert.Equal((byte)UserLevelEnum.Nobody, _device.Level);
            Assert.Equal((byte)UserLevelEnum.Nobody, _levels.CurrentUserLevel.Level);
            Assert.Equal(LoginResultType.Invalid, Assert.Single(_refusals).Type);
            Assert.Equal<object>((byte)UserLevelEnum.Nobody, _levels.AvailableDeviceLevels.SelectedItem.ValueObject);
        }

        [Fact]
        public void ClosedPinDialog_SendsNoLogin_AndSelectsTheCurrentLevelAgain()
        {
            PickMaintenanceWith(null);

            Assert.Equal(0, _device.Logins);
            Assert.Empty(_refusals);
            Assert.Equal<object>((byte)UserLevelEnum.Nobody, _levels.AvailableDeviceLevels.SelectedItem.ValueObject);
        }
    }
}
