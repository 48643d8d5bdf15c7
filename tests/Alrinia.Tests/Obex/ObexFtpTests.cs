using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Xunit;

namespace Alrinia.Tests.Obex
{
    public class ObexFtpTests
    {
        private static byte[] Data(int n) => Enumerable.Range(0, n).Select(i => (byte)(i * 7)).ToArray();

        [Fact]
        public async Task PutThenGet_RoundTripsThroughObexServer()
        {
            var device = new ObexStandInDevice();
            var ftp = new FtpService(device.Handle, 0, ConnectionType.Bluetooth, ProductType.AC2);
            var data = Data(1000); // several packets at the server's 256-byte limit

            var put = await ftp.PutFileAsync(new MemoryStream(data), "a.bin");

            Assert.False(put.Error, put.ErrorMsg + string.Join(";", device.Errors));
            Assert.Equal(data, device.Files["a.bin"]);
            // Non-final PUTs before exactly one final PUT (bit 7), then a disconnect.
            var puts = device.Opcodes.Where(o => (o & 0x7F) == 0x02).ToList();
            Assert.True(puts.Count > 1);
            Assert.Equal(0x82, puts.Last());
            Assert.All(puts.Take(puts.Count - 1), o => Assert.Equal(0x02, o));
            Assert.Equal(0x80, device.Opcodes.First());
            Assert.Equal(0x81, device.Opcodes.Last());

            var info = new FileTransferInfo { FileName = "a.bin" };
            var get = await ftp.GetFileAsync(info);

            Assert.False(get.Error, get.ErrorMsg);
            Assert.Equal(1000, info.FileSize);
            Assert.Equal(data, get.ResponseData);
        }

        /// <summary>A stream that hands out at most MaxRead bytes per Read, as buffered or network streams may.</summary>
        private sealed class ShortReadStream : MemoryStream
        {
            private const int MaxRead = 100;
            public ShortReadStream(byte[] data) : base(data) { }
            public override int Read(byte[] buffer, int offset, int count) => base.Read(buffer, offset, System.Math.Min(count, MaxRead));
        }

        [Fact]
        public async Task Put_FromAStreamGivingShortReads_SendsTheWholeFile()
        {
            var device = new ObexStandInDevice();
            var ftp = new FtpService(device.Handle, 0, ConnectionType.Bluetooth, ProductType.AC2);
            var data = Data(1000);

            var put = await ftp.PutFileAsync(new ShortReadStream(data), "c.bin");

            Assert.False(put.Error, put.ErrorMsg);
            Assert.Equal(data, device.Files["c.bin"]);
        }

        [Fact]
        public async Task Put_ErrorResponseCode_IsReportedAsError()
        {
            var device = new ObexStandInDevice { PutFinalAnswer = 0xC3 }; // Forbidden, final bit
            var ftp = new FtpService(device.Handle, 0, ConnectionType.Bluetooth, ProductType.AC2);

            var put = await ftp.PutFileAsync(new MemoryStream(Data(10)), "b.bin");

            Assert.True(put.Error);
            Assert.False(device.Files.ContainsKey("b.bin"));
        }
    }
}
