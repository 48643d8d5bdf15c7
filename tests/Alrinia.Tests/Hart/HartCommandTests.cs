using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands;
using Xunit;

namespace Alrinia.Tests.Hart
{
    // The HART frame (preambles, delimiter, address, checksum) is built and checked inside the
    // native driver BaHartDrv75.dll; the managed part is tested here: the command gate, the
    // request/response field codecs and the status texts.
    public class HartCommandTests
    {
        /// <summary>Exposes the protected field codecs of the command base.</summary>
        private class Probe : Command<Probe>
        {
            public static byte[] Date(string text)
            {
                var bytes = new byte[] { 9, 9, 9 };
                Instance.StrDateToBytes(text, bytes, 0);
                return bytes;
            }

            public static int Id(string text, string prefix) => Instance.StrIdToInt(text, prefix);
        }

        [Fact]
        public async Task CommandWithoutConnectionFailsAndReleasesTheGate()
        {
            var api = HartApi.Instance;
            Assert.False(api.IsConnected);

            Assert.Equal(Result.CommandWithoutConnection, await api.CmdReadParameterAsync("PRM_2761"));
            // A gate left closed would make the next command wait and report CommandIsStillExecuting.
            Assert.Equal(Result.CommandWithoutConnection, await api.CmdReadProcDataAsync("PZD_12"));
            Assert.Equal(Result.CommandWithoutConnection, api.CommandInfo.Result);
        }

        [Fact]
        public async Task CommandWhoseDriverCallThrowsReleasesTheGate()
        {
            var api = HartApi.Instance;
            api.ConnectionInfo.Status = ConnectionStatus.IsConnected;
            try
            {
                // The native driver is not installed here, so the driver call throws.
                await Assert.ThrowsAnyAsync<Exception>(() => Command130.Instance.ExecuteAsync());
                // A gate left closed would make the next command report CommandIsStillExecuting.
                await Assert.ThrowsAnyAsync<Exception>(() => Command130.Instance.ExecuteAsync());
                Assert.NotEqual(Result.Ok, api.CommandInfo.Result);
            }
            finally
            {
                api.ConnectionInfo.Status = ConnectionStatus.IsDisconnected;
            }
        }

        [Theory]
        [InlineData("15-6-2000", new byte[] { 15, 6, 100 })]
        [InlineData("1.12.2024", new byte[] { 1, 12, 124 })]
        [InlineData("", new byte[] { 0, 0, 0x94 })]          // 0-0-0: year 0 - 1900, low byte
        [InlineData("15-6", new byte[] { 9, 9, 9 })]          // fewer than three parts: unchanged
        public void DateIsPackedAsDayMonthYearSince1900(string text, byte[] expected)
        {
            Assert.Equal(expected, Probe.Date(text));
        }

        [Theory]
        [InlineData("PRM_2761", "PRM_", 2761)]
        [InlineData("2761", "PRM_", 2761)]
        [InlineData("PRM_", "PRM_", 0)]
        [InlineData("PRM_x", "PRM_", 0)]
        public void IdPrefixIsStrippedOnlyWhenTextFollows(string text, string prefix, int expected)
        {
            Assert.Equal(expected, Probe.Id(text, prefix));
        }

        [Fact]
        public void ResponseBytesAreFormattedAsHexWithinRange()
        {
            var bytes = new byte[] { 0x0A, 0xFF, 0x10 };
            Assert.Equal("0A FF 10", Converter.StrFromBytes(bytes));
            Assert.Equal("FF 10", Converter.StrFromBytes(bytes, 5, 1));   // count clipped to the end
            Assert.Equal(string.Empty, Converter.StrFromBytes(null));
            Assert.Equal(string.Empty, Converter.StrFromBytes(bytes, 2, 3));
        }

        [Fact]
        public void DeviceStatusBitsAreNamedHighestFirst()
        {
            Assert.Equal("Device Malfunction\nPrimary Variable Out Of Limits".Replace("\n", System.Environment.NewLine),
                Converter.DeviceStatusToBitsText(0x81));
            Assert.Equal("A" + System.Environment.NewLine + "?", Converter.ByteToBitsText(new[] { "A" }, 0xC0));
            Assert.Equal(string.Empty, Converter.DeviceStatusToBitsText(0));
        }

        [Theory]
        [InlineData("2 - done", true, CommandStatus.IsFinshed)]      // leading digits only
        [InlineData("isexecuting", true, CommandStatus.IsExecuting)]  // name, any case
        [InlineData("99", false, CommandStatus.IsReadyToExecute)]     // undefined number
        [InlineData("", false, CommandStatus.IsReadyToExecute)]
        public void EnumTextIsParsedByLeadingNumberOrName(string text, bool ok, CommandStatus expected)
        {
            Assert.Equal(ok, Enums.GetEnum(text, out CommandStatus value));
            Assert.Equal(expected, value);
        }

        [Fact]
        public void CommandInfoCopyKeepsDataObjectAndDropsRawBytes()
        {
            var info = new CommandInfo { ResponseBytes = new byte[] { 1, 2, 3 }, DataObject = new DataObject("PRM_1") { Data = new byte[] { 7 } } };
            info.CommandValuesOut.Add(new CommandValue { Name = "v", Value = "1" });

            var copy = info.Copy();
            copy.DataObject.Data[0] = 8;
            copy.CommandValuesOut[0].Value = "2";

            Assert.Null(copy.ResponseBytes);
            Assert.Equal(7, info.DataObject.Data[0]);
            Assert.Equal("1", info.CommandValuesOut[0].Value);
        }
    }
}
