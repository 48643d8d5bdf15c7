using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.DataObjects.Read;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.DataObjects.Reset;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.DataObjects.Write;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Xunit;

namespace Alrinia.Tests.ActuatorBase
{
    public class DataObjectServiceTests
    {
        private sealed class Write : DataObjectWriteObservableCore
        {
            public Write(DataObject dataObject, IActuatorAuthorization authorization) : base(dataObject, authorization) { }
            protected override Task<bool> WriteValueAsync() => throw new InvalidOperationException("the pipeline writes through the data object");
        }

        /// <summary>Writes through the data object and answers with the device's error.</summary>
        private sealed class WriteEx : DataObjectWriteExObservableCore
        {
            public WriteEx(DataObject dataObject, IActuatorAuthorization authorization) : base(dataObject, authorization) { }
            protected override async Task<IResponse> WriteValueAsync()
            {
                await DataObject.WriteValueAsync();
                return new Response { ErrorId = DataObject.LastWriteError };
            }
        }

        /// <summary>Reads through the data object; OnNext accepts what the device answered.</summary>
        private sealed class Read : DataObjectReadObservableCore<bool>
        {
            public int Reads;
            public Read(DataObject dataObject) : base(dataObject) { }
            protected override Task<bool> ReadAsync() { Reads++; return DataObject.ReadValueAsync(); }
            protected override bool OnNext(bool response) => response;
        }

        private sealed class ReadEx : DataObjectReadExObservableCore<ResponseReadDataObject>
        {
            private readonly Device _device;
            public ReadEx(DataObject dataObject, Device device) : base(dataObject) => _device = device;
            protected override Task<ResponseReadDataObject> ReadAsync() =>
                Task.FromResult(new ResponseReadDataObject(DataObject.ID) { ErrorId = _device.NextError });
            protected override bool OnNext(ResponseReadDataObject response) => !response.HasError;
        }

        [Fact]
        public async Task WriteSendsAValidValueWhenTheUserMayWrite()
        {
            var device = new Device();
            var parameter = new Parameter("PRM_7", writeLevel: 2);
            parameter.SetReadWriteService(device);
            parameter.ValueAbstract.SetValue("300", OriginOfValue.UserInput);

            Assert.True(await new Write(parameter, new Session(2)));
            Assert.Equal(new byte[] { 0x2C, 0x01 }, device.Memory["PRM_7"]);
        }

        [Fact]
        public async Task WriteIsRefusedBelowTheWriteLevel()
        {
            var device = new Device();
            var parameter = new Parameter("PRM_7", writeLevel: 4);
            parameter.SetReadWriteService(device);
            parameter.ValueAbstract.SetValue("300", OriginOfValue.UserInput);

            Assert.False(await new Write(parameter, new Session(2)));
            Assert.Equal(0, device.Writes);
        }

        [Fact]
        public async Task WriteWithResultNeverSendsAnInvalidValue()
        {
            var device = new Device();
            var parameter = new Parameter("PRM_7");
            parameter.SetReadWriteService(device);
            parameter.ValueAbstract.SetValue("2000", OriginOfValue.UserInput);
            var before = parameter.ValueAbstract.ReadWriteState;

            var response = await new WriteEx(parameter, new Session(4));

            Assert.Equal(CommunicationError.InvalidValue, response.ErrorId);
            Assert.Equal(0, device.Writes);
            Assert.Equal(before, parameter.ValueAbstract.ReadWriteState);
        }

        [Fact]
        public async Task WriteWithResultIsRefusedBelowTheWriteLevel()
        {
            var device = new Device();
            var parameter = new Parameter("PRM_7", writeLevel: 4);
            parameter.SetReadWriteService(device);
            parameter.ValueAbstract.SetValue("300", OriginOfValue.UserInput);

            var response = await new WriteEx(parameter, new Session(2));

            Assert.Equal(CommunicationError.InvalidAccessRights, response.ErrorId);
            Assert.Equal(0, device.Writes);
        }

        [Fact]
        public async Task FailedWriteWithResultMarksTheValueAsError()
        {
            var device = new Device { NextError = CommunicationError.Timeout };
            var parameter = new Parameter("PRM_7");
            parameter.SetReadWriteService(device);
            parameter.ValueAbstract.SetValue("300", OriginOfValue.UserInput);

            var response = await new WriteEx(parameter, new Session(4));

            Assert.True(response.HasError);
            Assert.Equal(ReadWriteState.Error, parameter.ValueAbstract.ReadWriteState);
        }

        [Fact]
        public async Task FailedReadEmitsFalseAndMarksTheValueAsError()
        {
            var parameter = new Parameter("PRM_7");
            parameter.SetReadWriteService(new Device { NextError = CommunicationError.Timeout });

            Assert.False(await new Read(parameter));
            Assert.Equal(ReadWriteState.Error, parameter.ValueAbstract.ReadWriteState);
        }

        [Fact]
        public async Task ReadOfAMonitoredValueSucceedsWithoutAskingTheDevice()
        {
            var parameter = new Parameter("PRM_7") { MonitoringActive = true };
            var read = new Read(parameter);

            Assert.True(await read);
            Assert.Equal(0, read.Reads);
        }

        [Fact]
        public async Task ReadWithResultPassesTheErrorOnAndMarksTheValue()
        {
            var device = new Device { NextError = CommunicationError.Timeout };
            var parameter = new Parameter("PRM_7");

            var response = await new ReadEx(parameter, device);

            Assert.Equal(CommunicationError.Timeout, response.ErrorId);
            Assert.Equal(ReadWriteState.Error, parameter.ValueAbstract.ReadWriteState);
        }

        [Fact]
        public void ResetClearsValuesTheUserMayNoLongerRead()
        {
            var secret = new Parameter("PRM_1", readLevel: 3);
            var fromDevice = new Parameter("PRM_2", readLevel: 3);
            var open = new Parameter("PRM_3", readLevel: 0);
            secret.ValueAbstract.SetValue("10", OriginOfValue.UserInput);
            fromDevice.ValueAbstract.SetValueBase("20", OriginOfValue.Communication);
            open.ValueAbstract.SetValue("30", OriginOfValue.UserInput);
            var session = new Session(3);

            using (new ResetDataObjectValueService(new DefinitionService(new Repository(secret, fromDevice, open)), session))
            {
                Assert.Equal("10", secret.ValueAbstract.GetValueAsString());
                session.Login(1);
            }

            Assert.True(string.IsNullOrEmpty(secret.ValueAbstract.GetValueAsString()));
            Assert.Equal(OriginOfValue.Communication, secret.ValueAbstract.OriginOfValue);
            Assert.True(string.IsNullOrEmpty(fromDevice.ValueAbstract.GetValueAsString()));
            Assert.Equal("30", open.ValueAbstract.GetValueAsString());
        }
    }
}
