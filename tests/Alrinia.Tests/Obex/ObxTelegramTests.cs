using System.Linq;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer;
using Xunit;
using FtpTelegram = Alrinia.Common.Service.Renlanix.Ftp.Telegram.ObxTelegram;
using LayerTelegram = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.ObxTelegram;
using ObexFtpTelegram = Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram.ObxTelegram;

namespace Alrinia.Tests.Obex
{
    public class ObxTelegramTests
    {
        // Opcode, length 7, then the four payload bytes 12 34 56 78.
        private static readonly byte[] Packet = { 0xA0, 0x00, 0x07, 0x12, 0x34, 0x56, 0x78 };

        private sealed class FtpProbe : FtpTelegram
        {
            public FtpProbe(byte[] raw) : base(raw) { }
            public uint Read() => GetObxDataUInt32At(0);
        }

        private sealed class LayerProbe : LayerTelegram
        {
            public LayerProbe(byte[] raw) : base(raw) { }
            public uint Read() => GetObxDataUInt32At(0);
        }

        private sealed class ObexFtpProbe : ObexFtpTelegram
        {
            public ObexFtpProbe(byte[] raw) : base(raw) { }
            public uint Read() => GetObxDataUInt32At(0);
        }

        [Fact]
        public void GetObxDataUInt32At_ReadsAllFourBytes()
        {
            Assert.Equal(0x12345678u, new FtpProbe(Packet).Read());
            Assert.Equal(0x12345678u, new LayerProbe(Packet).Read());
            Assert.Equal(0x12345678u, new ObexFtpProbe(Packet).Read());
        }

        [Fact]
        public void SetRootCommando_SendsAnEmptyNameWithoutBackup()
        {
            // 3-byte layer prefix, then opcode, length, flags, constants and the headers.
            var telegram = ObexFtpTelegramBuilder.CreateSetRootCommando().Data.Skip(3).ToArray();

            Assert.Equal(0x85, telegram[0]);
            Assert.Equal(0, telegram[3] & 0x01);
            var name = Assert.Single(ObexStandInDevice.Parse(telegram, 5), h => h.Id == 0x01);
            Assert.Empty(name.Bytes);
        }
    }
}
