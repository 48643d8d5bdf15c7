using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Xunit;

namespace Alrinia.Tests.DataDefinitionBase
{
    public class ValueConverterTests
    {
        [Theory]
        [InlineData(DataTypeInt.U8, new byte[] { 0xC8, 0x00 }, "200")]
        [InlineData(DataTypeInt.S8, new byte[] { 0xFF, 0xFF }, "-1")]
        [InlineData(DataTypeInt.U16, new byte[] { 0x34, 0x12 }, "4660")]
        [InlineData(DataTypeInt.S32, new byte[] { 0xFE, 0xFF, 0xFF, 0xFF }, "-2")]
        [InlineData(DataTypeInt.U32, new byte[] { 0x00, 0x00, 0x00, 0x80 }, "2147483648")]
        public void IntegerTypesConvertLittleEndianBytesAndText(DataTypeInt type, byte[] bytes, string text)
        {
            var converter = DataObjectValueConverterDecimal.Instance(type);

            var value = converter.ToValue(bytes);
            Assert.Equal(text, converter.ToString(value));
            Assert.Equal(bytes, converter.ToByteArray(value));
            Assert.Equal(value, converter.ToValue(text));
        }

        [Theory]
        [InlineData(DataTypeInt.U8, "256")]
        [InlineData(DataTypeInt.U16, "-1")]
        [InlineData(DataTypeInt.S8, "abc")]
        public void TextOutsideTheTypeIsRejected(DataTypeInt type, string text)
        {
            Assert.Null(DataObjectValueConverterDecimal.Instance(type).ToValue(text));
        }

        [Fact]
        public void ValuesOutsideTheTypeHaveNoText()
        {
            Assert.Null(DataObjectValueConverterDecimal.Instance(DataTypeInt.U8).ToString(256m));
            Assert.Null(DataObjectValueConverterDecimal.Instance(DataTypeInt.S16).ToValue(new byte[0]));
        }

        [Fact]
        public void StringTypedNumbersTravelAsAsciiDigits()
        {
            Assert.Equal(new byte[] { 0x34, 0x32 }, DataObjectValueConverterDecimalString.Instance(DataTypeInt.U16).ToByteArray(42m));
            Assert.Equal(1234u, DataObjectValueConverterUIntString.Instance.ToValue(new byte[] { 0x31, 0x32, 0x33, 0x34 }));
            Assert.Equal(2.5f, DataObjectValueConverterFloatString.Instance.ToValue(DataObjectValueConverterFloatString.Instance.ToByteArray(2.5f)));
            Assert.Null(DataObjectValueConverterUIntString.Instance.ToValue(new byte[] { 0x31, 0x41 }));
        }

        [Fact]
        public void StringConverterPadsToItsLengthAndDropsInvalidCharacters()
        {
            var converter = DataObjectValueConverterString.Instance(6, "[;]");

            Assert.Equal(new byte[] { 0x41, 0x42, 0, 0, 0, 0 }, converter.ToByteArray("A;B"));
            Assert.Equal(new byte[] { 0x41, 0x42, 0x43, 0x44, 0x45, 0x46 }, converter.ToByteArray("ABCDEFGH"));
        }

        [Fact]
        public void StringConverterFillsItsLengthInBytesAndReadsBackWithoutPadding()
        {
            var converter = DataObjectValueConverterString.Instance(4);

            // "ä" takes two UTF-8 bytes, so only "AäB" fits four bytes.
            Assert.Equal(new byte[] { 0x41, 0xC3, 0xA4, 0x42 }, converter.ToByteArray("AäBC"));
            Assert.Equal("AB", converter.ToValue(converter.ToByteArray("AB")));
        }

        [Theory]
        [InlineData("0x1F", 31u)]
        [InlineData("ff", 255u)]
        [InlineData("123456789", 0x23456789u)]
        public void HexTextIsRead(string text, uint expected)
        {
            Assert.Equal(expected, HexStringConverter.ConvertToValue(text));
        }

        [Fact]
        public void HexTextRejectsNonHexAndFormatsWithDigitCount()
        {
            Assert.Null(HexStringConverter.ConvertToValue("0xZZ"));
            Assert.Equal("0x00ff", HexStringConverter.ConvertToHexString(255u, HexStringConverter.GetMaxHexDigits(16)));
        }
    }
}
