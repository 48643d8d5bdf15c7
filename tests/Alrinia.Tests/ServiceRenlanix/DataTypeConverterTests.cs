using System;
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;
using Alrinia.Common.Service.Renlanix.DataTypeConverter;
using Xunit;

namespace Alrinia.Tests.ServiceRenlanix
{
    public class DataTypeConverterTests
    {
        // Each data type through the repository's converter: text -> device bytes (little endian)
        // -> the same text, and a value outside the type is refused.
        [Theory]
        [InlineData(DataType.U8, "200", "C8", "256")]
        [InlineData(DataType.I16, "-2", "FEFF", "40000")]
        [InlineData(DataType.U16, "258", "0201", "-1")]
        [InlineData(DataType.I32, "-1", "FFFFFFFF", "x")]
        [InlineData(DataType.U32, "16909060", "04030201", "-5")]
        [InlineData(DataType.Bool, "1", "0100", "yes")]
        [InlineData(DataType.Enum, "3", "0300", "")]
        [InlineData(DataType.DrvCmd, "258", "02010000", "-1")]
        [InlineData(DataType.Ewc, "7", "07000000", "1.5")]
        [InlineData(DataType.Mmss01, "90", "5A00", "01:30")]
        [InlineData(DataType.Hhmm, "30", "1E000000", "01:30")]
        [InlineData(DataType.Bs16, "5", "0500", "65536")]
        [InlineData(DataType.Float, "1.5", "0000C03F", "abc")]
        [InlineData(DataType.IPv4, "192.168.0.10", "0A00A8C0", "192.168.0")]
        [InlineData(DataType.Os4, "12345678", "78563412", "1234567890")]
        [InlineData(DataType.S10, "AB", "41420000000000000000", "ABCDEFGHIJK")]
        public void ConvertsBothWays_AndRejectsBadValue(DataType type, string text, string hexPrefix, string bad)
        {
            var converter = type.GetExtension();

            var bytes = converter.ConvertToByteArray(text);

            Assert.StartsWith(hexPrefix, Convert.ToHexString(bytes));
            Assert.Equal(text, converter.ConvertToString(bytes));
            Assert.ThrowsAny<Exception>(() => converter.ConvertToByteArray(bad));
        }

        [Fact]
        public void OddLengthOctetString_IsReadAsHex()
        {
            Assert.Equal(new byte[] { 0xA3, 0x01, 0, 0 }, DataType.Os4.GetExtension().ConvertToByteArray("1A3"));
        }
    }
}
