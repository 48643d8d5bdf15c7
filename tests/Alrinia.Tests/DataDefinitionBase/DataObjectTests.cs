using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;
using Xunit;

namespace Alrinia.Tests.DataDefinitionBase
{
    public class DataObjectTests
    {
        private sealed class Parameter : DataObject
        {
            public Parameter(DataObjectValue value, int? readLevel = 0, int? writeLevel = 0)
                : base(value, "Torque", DataObjectType.Parameter, ProductType.AC2, readLevel, writeLevel)
            {
            }
        }

        /// <summary>A device that keeps one value per id, as a device answers reads and writes.</summary>
        private sealed class Device : IDataObjectReadWriteService
        {
            public readonly Dictionary<string, byte[]> Memory = new Dictionary<string, byte[]>();
            public CommunicationError NextError = CommunicationError.Ok;
            public int Writes;

            public Task<ReadValueResult> ReadValueAsync(string id, CancellationToken cancellationToken = default) =>
                Task.FromResult<ReadValueResult>(NextError != CommunicationError.Ok
                    ? new ReadValueResult(NextError)
                    : new ReadValueResultByteArray(Memory[id], CommunicationError.Ok, statusByte: 1));

            public Task<CommunicationError> WriteValueAsync(string id, string valueString, byte[] valueBytes, CancellationToken cancellationToken = default)
            {
                Writes++;
                if (NextError == CommunicationError.Ok)
                    Memory[id] = valueBytes;
                return Task.FromResult(NextError);
            }
        }

        private sealed class Users : UserInfoManagerBase
        {
            public override List<UserLevel> AvailableUserLevels { get; protected set; } =
                new List<UserLevel> { new UserLevel(1), new UserLevel(2), new UserLevel(4) };
        }

        private static DataObjectValueDecimal NewValue() =>
            new DataObjectValueDecimal("PRM_7", DataObjectValueConverterDecimal.Instance(DataTypeInt.U16), 0m, 0m, 1000m);

        [Fact]
        public async Task ReadTakesTheDeviceValueAsBase()
        {
            var device = new Device();
            device.Memory["PRM_7"] = new byte[] { 0xE8, 0x03 };
            var parameter = new Parameter(NewValue());
            parameter.SetReadWriteService(device);

            Assert.True(await parameter.ReadValueAsync());
            Assert.Equal("1000", parameter.ValueAbstract.GetValueAsString());
            Assert.Equal(ReadWriteState.OK, parameter.ValueAbstract.ReadWriteState);
            Assert.Equal((byte)1, parameter.ReadStatusByte);
        }

        [Fact]
        public async Task FailedReadIsReportedAndKeepsTheValue()
        {
            var device = new Device { NextError = CommunicationError.Timeout };
            var parameter = new Parameter(NewValue());
            parameter.ValueAbstract.SetValueBase("5");
            parameter.SetReadWriteService(device);

            Assert.False(await parameter.ReadValueAsync());
            Assert.Equal(CommunicationError.Timeout, parameter.LastReadError);
            Assert.Equal(ReadWriteState.Error, parameter.ValueAbstract.ReadWriteState);
            Assert.Equal("5", parameter.ValueAbstract.GetValueAsString());
        }

        [Fact]
        public async Task WriteSendsTheEditAndMakesItTheBase()
        {
            var device = new Device();
            var parameter = new Parameter(NewValue());
            parameter.SetReadWriteService(device);
            parameter.ValueAbstract.SetValue("300", OriginOfValue.UserInput);

            Assert.True(await parameter.WriteValueAsync());
            Assert.Equal(new byte[] { 0x2C, 0x01 }, device.Memory["PRM_7"]);
            Assert.False(parameter.ValueAbstract.IsChanged);
            Assert.Equal(OriginOfValue.Actuator, parameter.ValueAbstract.OriginOfValue);
        }

        [Fact]
        public async Task InvalidValueIsNeverSent()
        {
            var device = new Device();
            var parameter = new Parameter(NewValue());
            parameter.SetReadWriteService(device);
            parameter.ValueAbstract.SetValue("2000", OriginOfValue.UserInput);

            Assert.False(await parameter.WriteValueAsync());
            Assert.Equal(CommunicationError.ValueIsInvalid, parameter.LastWriteError);
            Assert.Equal(0, device.Writes);
        }

        [Fact]
        public async Task WithoutDeviceNothingIsReadOrWritten()
        {
            var parameter = new Parameter(NewValue());

            Assert.False(parameter.CanCommunicate);
            Assert.False(await parameter.ReadValueAsync());
            Assert.False(await parameter.WriteValueAsync());
        }

        [Theory]
        [InlineData(1, ReadWriteType.None, true)]
        [InlineData(2, ReadWriteType.Read, true)]
        [InlineData(4, ReadWriteType.ReadWrite, false)]
        public void UserLevelGrantsReadAndWriteAccess(byte level, ReadWriteType expected, bool readOnly)
        {
            var users = new Users();
            users.UpdateUserLevel(1);
            var parameter = new Parameter(NewValue(), readLevel: 2, writeLevel: 4);
            parameter.SetUserInfoManager(users);

            Assert.True(users.UpdateUserLevel(level));
            Assert.Equal(expected, parameter.ReadWriteState);
            Assert.Equal(readOnly, parameter.ValueAbstract.IsReadOnly);
        }

        [Fact]
        public void UnknownUserLevelIsRefused()
        {
            var users = new Users();
            users.UpdateUserLevel(2);

            Assert.False(users.UpdateUserLevel(3));
            Assert.Equal(2, users.UserLevel.Level);
            Assert.Equal(4, users.HighestLevel);
            Assert.Equal(2, users.UserLevelSubject.GetSubject().Value.Level);
        }
    }
}
