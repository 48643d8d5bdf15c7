using System;
using System.Text;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Xunit;

namespace Alrinia.Tests.Utils
{
    public class ConversionTests
    {
        [Fact]
        public void Sha256HashIsLowercaseHexOfTheBytes()
        {
            // Known SHA-256 of "abc".
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad",
                HashHelper.CalculateHash(Encoding.ASCII.GetBytes("abc")));
        }

        public class Payload
        {
            public string Name { get; set; }
            public int Value { get; set; }
        }

        [Fact]
        public void ExportHashFollowsSerializedContent()
        {
            var a = HashHelper<Payload>.GetExportHash(new Payload { Name = "x", Value = 1 });
            Assert.Equal(a, HashHelper<Payload>.GetExportHash(new Payload { Name = "x", Value = 1 }));
            Assert.NotEqual(a, HashHelper<Payload>.GetExportHash(new Payload { Name = "x", Value = 2 }));
        }

        [Theory]
        [InlineData("2.5", (ushort)0x0205, "02.05")]
        [InlineData("3", (ushort)0x0300, "03.00")]
        [InlineData("99.99", (ushort)0x6363, "99.99")]
        public void VersionWordRoundTrips(string text, ushort word, string printed)
        {
            Assert.Equal(word, VersionHelper.ParseVersion(text));
            Assert.Equal(printed, VersionHelper.ParseVersion(word));
        }

        [Fact]
        public void VersionWordRejectsBadInput()
        {
            Assert.Throws<ArgumentException>(() => VersionHelper.ParseVersion(""));
            Assert.Throws<ArgumentOutOfRangeException>(() => VersionHelper.ParseVersion("1.100"));
            Assert.Throws<FormatException>(() => VersionHelper.ParseVersion(".5"));
            Assert.Throws<ArgumentOutOfRangeException>(() => VersionHelper.ParseVersion((ushort)0x6400));
        }

        [Fact]
        public void UshortsBecomeLittleEndianBytesAndAsciiLosesNonAscii()
        {
            Assert.Equal(new byte[] { 0x34, 0x12, 0xCD, 0xAB }, ByteHelper.GetBytes(new ushort[] { 0x1234, 0xABCD }));
            Assert.Equal("A?", ByteHelper.ByteArrayToString(ByteHelper.StringToByteArray("Aé")));
        }

        [Fact]
        public void BitArraysAreLeastSignificantBitFirstAndLengthChecked()
        {
            Assert.Equal(new[] { false, true, true, false, false, false, false, false }, ((byte)6).ToBooleanArray());
            Assert.Equal(32, 5u.ToBooleanArray().Length);
            Assert.Throws<InvalidOperationException>(() => (-1).ToBooleanArray());
        }

        [Fact]
        public void ScaleFactorCodesMapBothWays()
        {
            Assert.Equal((ushort)3, ScalFactorHelper.GetNumber(0.01f));
            Assert.Equal(1000f, ScalFactorHelper.GetValue(6));
            // Unknown code falls back to 1; an unknown factor is refused.
            Assert.Equal(1f, ScalFactorHelper.GetValue(99));
            Assert.Throws<ArgumentOutOfRangeException>(() => ScalFactorHelper.GetNumber(0.5f));
        }

        [Theory]
        [InlineData("1.2.3", null, "1.2.3")]
        [InlineData("12-34.56.78", 12, "34.56.78")]
        [InlineData("1.2.3-4", null, "1.2.3.4")]
        [InlineData("5-2.12.7-3 DZ5", 5, "2.12.7.3")]
        [InlineData("5-2.12.7-DZ5", 5, "2.12.7")]
        [InlineData("a-b-c-d", null, null)]
        [InlineData("", null, null)]
        public void FirmwareVersionStringSplitsIntoVariantAndVersion(string text, int? variant, string version)
        {
            EmbeddedVersion.GetVersionAndVariantFromFirmware(text, out var parsedVersion, out var parsedVariant);
            Assert.Equal(variant, parsedVariant);
            Assert.Equal(version, parsedVersion?.ToString());
        }
    }
}
