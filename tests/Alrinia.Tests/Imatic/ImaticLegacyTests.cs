using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.IntelHex;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;
using Xunit;

namespace Alrinia.Tests.Imatic
{
    public class ImaticLegacyTests
    {
        private static ImaticLegacyCommunicationManager Connect(LegacyStandInDevice device)
            => ImaticLegacyCommunicationManager.Create(device.HostIn, device.HostOut, true, true, "T");

        [Fact]
        public async Task ReadParameter_FrameWithCrc_AnswerReadBackIntoModel()
        {
            var device = new LegacyStandInDevice();
            device.DataObjects[(3, 7, 1)] = new byte[] { 0x12, 0xAB, 0x00 };
            using var cm = Connect(device);

            Assert.Equal("12AB00", await cm.ReadParameterAsync(3, 7, 1));

            var ping = await cm.SendPingAsync(500);
            Assert.Equal(PingResponseCode.Ok, ping.Code);
            Assert.Equal(ImaticDeviceType.IMC02, cm.DeviceType);
            Assert.Equal(ImaticOperatorMode.Binary, cm.OperatorMode);
        }

        [Fact]
        public async Task ReadDataObject_ErrorResponseAndShortFrame()
        {
            var device = new LegacyStandInDevice();
            device.DataObjects[(1, 1, 0)] = new byte[] { 1, 2 };
            device.Protected.Add((1, 1, 0));
            using var cm = Connect(device);

            var nak = (ResponseReadDataObject)await cm.SendAsync(new RequestReadDataObject(1, 1));
            Assert.Equal(ReadDataObjectResponseCode.NakUlv, nak.Code);
            Assert.Null(await cm.ReadParameterAsync(1, 1));

            device.Protected.Clear();
            device.TruncateReplies = true;
            Assert.Null(await cm.SendAsync(new RequestReadDataObject(1, 1) { PreferredTimeout = TimeSpan.FromMilliseconds(200) }));
        }

        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public async Task ReadMenuNode_Crc16Checked(bool corrupt, bool expectedValid)
        {
            var device = new LegacyStandInDevice { CorruptMenuCrc = corrupt };
            using var cm = Connect(device);

            var node = (ResponseReadMenuNode)await cm.SendAsync(new RequestReadMenuNode(0));

            Assert.True(node.Acked);
            Assert.Equal(expectedValid, node.ValidCrc);
            Assert.Equal(108, node.Payload.Length);
        }

        [Fact]
        public void IntelHex_ConvertedAndBadLineRejected()
        {
            // Canonical record: 3 data bytes at 0x0030, checksum 0x1E.
            Assert.Equal(":0300300002337A1E", ToText(new IntelHexLine(0x0030, IntelHexLine.DataRecord, new byte[] { 0x02, 0x33, 0x7A })));

            var target = new MemoryStream();
            IntelHexFileConverter.Convert(new MemoryStream(Encoding.ASCII.GetBytes(":0300300002337A1E\n:00000001FF\n")), target);
            Assert.Equal(new byte[] { 0x3A, 0x03, 0x00, 0x30, 0x00, 0x02, 0x33, 0x7A, 0x1E, 0x3A, 0x00, 0x00, 0x00, 0x01, 0xFF }, target.ToArray());

            Assert.Throws<FormatException>(() =>
                IntelHexFileConverter.Convert(new MemoryStream(Encoding.ASCII.GetBytes(":03003000ZZ337A1E\n")), new MemoryStream()));
        }

        private static string ToText(IntelHexLine line)
        {
            var b = line.ToBinary();
            return ":" + BitConverter.ToString(b, 1).Replace("-", "");
        }
    }
}
