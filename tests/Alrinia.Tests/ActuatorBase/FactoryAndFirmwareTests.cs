using System;
using System.IO;
using System.IO.Hashing;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FirmwareUpdate.GblFile;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Xunit;

namespace Alrinia.Tests.ActuatorBase
{
    public class FactoryAndFirmwareTests
    {
        /// <summary>Supports one protocol version id and reports which info it was asked to build.</summary>
        private sealed class Family : IActuatorFactory
        {
            private readonly int _protocolId;
            public ActuatorInfo Created;
            public Family(int protocolId) => _protocolId = protocolId;
            public bool IsSupported(ActuatorInfo info) => info.ProtocolVersionId == _protocolId;
            public Task<Actuator> CreateAsync(ActuatorInfo info, IDeviceConnection connection, IConnectionEventSink connectionEventSink = null, IDownloadEventSink downloadEventSink = null)
            {
                Created = info;
                return Task.FromResult<Actuator>(null);
            }
        }

        private static ActuatorInfo Info(int protocolId) =>
            new ActuatorInfo("1.0.0", "1", default(ProtocolVersion), protocolId, default(DeviceIdentType));

        [Fact]
        public async Task ContainerRoutesToTheFirstFamilyThatSupportsTheActuator()
        {
            var first = new Family(201);
            var second = new Family(201);
            var container = new ActuatorFactoryContainer();
            container.AddFactory(new Family(100));
            container.AddFactory(first);
            container.AddFactory(second);
            var info = Info(201);

            Assert.True(container.IsSupported(info));
            await container.CreateAsync(info, null, null, null);

            Assert.Same(info, first.Created);
            Assert.Null(second.Created);
        }

        [Fact]
        public void ContainerRefusesUnsupportedActuatorsAndDoubleRegistration()
        {
            var family = new Family(100);
            var container = new ActuatorFactoryContainer();
            container.AddFactory(family);

            Assert.False(container.IsSupported(Info(5)));
            Assert.IsType<NotSupportedException>(Xunit.Record.Exception(() => { _ = container.CreateAsync(Info(5), null, null, null); }));
            Assert.Throws<InvalidOperationException>(() => container.AddFactory(family));
        }

        private static byte[] Record(uint tag, params uint[] payload) =>
            BitConverter.GetBytes(tag).Concat(BitConverter.GetBytes((uint)payload.Length * 4))
                .Concat(payload.SelectMany(BitConverter.GetBytes)).ToArray();

        private static readonly byte[] Header = Record(GblFileValidator.GBL_Header_Tag, 0x03000000, GblFileValidator.GBL_TYPE_NONE);

        /// <summary>The records followed by an end record holding the CRC-32 of all bytes before that CRC.</summary>
        private static byte[] WithEnd(byte[] records)
        {
            var upToCrc = records.Concat(BitConverter.GetBytes(GblFileValidator.GBL_End_Tag)).Concat(BitConverter.GetBytes(4u)).ToArray();
            return upToCrc.Concat(BitConverter.GetBytes(Crc32.HashToUInt32(upToCrc))).ToArray();
        }

        private static readonly byte[] Image = WithEnd(Header.Concat(Record(GblFileValidator.GBL_Program_Data_Tag1, 1, 2)).ToArray());

        public static TheoryData<byte[], GblFileErrorCode> Files => new TheoryData<byte[], GblFileErrorCode>
        {
            { Image, GblFileErrorCode.Ok },
            // One byte of program data changed after the CRC was taken, framing intact.
            { Image.Select((b, i) => i == 24 ? (byte)(b ^ 0xFF) : b).ToArray(), GblFileErrorCode.HeaderTagInconsistency },
            // Header and program data but no end record.
            { Header.Concat(Record(GblFileValidator.GBL_Program_Data_Tag1, 1, 2)).ToArray(), GblFileErrorCode.HeaderTagInconsistency },
            { Record(GblFileValidator.GBL_Header_Tag, 0x03000000), GblFileErrorCode.HeaderTagLen },
            { Record(GblFileValidator.GBL_Header_Tag, 0x02000000, 0), GblFileErrorCode.GblFileVersion },
            { Record(GblFileValidator.GBL_Program_Data_Tag1, 1).Concat(Header).ToArray(), GblFileErrorCode.HeaderTagInconsistency },
            { Header.Concat(Record(GblFileValidator.GBL_Application_Info_Tag, 1, 2)).ToArray(), GblFileErrorCode.ApplicationInfoTagLen },
            { Header.Concat(new byte[] { 1, 2, 3 }).ToArray(), GblFileErrorCode.HeaderTagInconsistency },
            { Header.Concat(BitConverter.GetBytes(GblFileValidator.GBL_End_Tag)).Concat(BitConverter.GetBytes(64u)).ToArray(), GblFileErrorCode.HeaderTagInconsistency },
        };

        [Theory]
        [MemberData(nameof(Files))]
        public void GblFileFramingAndHeaderAreChecked(byte[] content, GblFileErrorCode expected)
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(path, content);
                Assert.Equal(expected, GblFileValidator.IsValid(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void MissingGblFileIsReported()
        {
            Assert.Equal(GblFileErrorCode.FileNotFound, GblFileValidator.IsValid(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".gbl")));
        }
    }
}
