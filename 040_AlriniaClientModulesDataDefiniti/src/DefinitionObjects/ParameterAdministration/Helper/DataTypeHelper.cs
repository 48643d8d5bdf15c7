/*
 * Answers questions about a numeric data-type code by comparing it with DataTypeRenlanix members,
 * and the single checks combine into group checks. DefaultValueConverter uses the single checks to
 * pick an encoding, and DataFileFactory uses IsNumber and the integer groups to decide whether a
 * default gets a range check.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Helper
{
    /// <summary>
    /// Maps DataTypeRenlanix codes to groups so that callers can compare against plain ushort type
    /// values.
    /// </summary>
    public sealed class DataTypeHelper
    {
        /// <summary>
        /// True for six integer codes: U8, U16, U32, Mmss01, I16 and I32. Float is not included, so
        /// DataFileFactory does not range-check float defaults.
        /// </summary>
        public static bool IsNumber(ushort type)
        {
            return IsUnsignedInt(type) || IsSignedInt(type);
        }

        public static bool IsSignedInt(ushort type)
        {
            return IsI16(type)
                   || IsI32(type);
        }

        /// <summary>
        /// Mmss01 counts as unsigned, so its defaults are range-checked as uint.
        /// </summary>
        public static bool IsUnsignedInt(ushort type)
        {
            return IsU16(type)
                   || IsU8(type)
                   || IsU32(type)
                   || IsMmss01(type);
        }

        /// <summary>
        /// Covers the four fixed-size string codes, S10 through S40.
        /// </summary>
        public static bool IsString(ushort type)
        {
            return IsS10(type)
                   || IsS20(type)
                   || IsS30(type)
                   || IsS40(type);
        }

        public static bool IsI16(ushort type)
        {
           return (type == (ushort)DataTypeRenlanix.I16);
        }

        public static bool IsI32(ushort type)
        {
           return (type == (ushort)DataTypeRenlanix.I32);
        }

	    public static bool IsU16(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.U16);
        }

        public static bool IsU8(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.U8);
        }

        public static bool IsU32(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.U32);
        }

        public static bool IsS10(ushort type)
        {
           return (type == (ushort)DataTypeRenlanix.S10);
        }

        public static bool IsS20(ushort type)
        {
           return (type == (ushort)DataTypeRenlanix.S20);
        }

        public static bool IsS30(ushort type)
        {
           return (type == (ushort)DataTypeRenlanix.S30);
        }

        public static bool IsS40(ushort type)
        {
           return (type == (ushort)DataTypeRenlanix.S40);
        }

        /// <summary>
        /// Both DIP and BOT count as boolean; DefaultValueConverter stores either as a four-byte
        /// unsigned value.
        /// </summary>
        public static bool IsBoolean(ushort type)
        {
          return  ((type == (ushort)DataTypeRenlanix.DIP) || (type == (ushort)DataTypeRenlanix.BOT));
        }

        /// <summary>
        /// Covers only the eight OS codes; the BS bit-string codes belong to no group and are
        /// tested one by one.
        /// </summary>
        public static bool IsOctetString(ushort type)
        {
            return IsOs4(type)
                || IsOs8(type)
                || IsOs16(type)
                || IsOs24(type)
                || IsOs32(type)
                || IsOs48(type)
                || IsOs64(type)
                || IsOs128(type);
        }

        public static bool IsOs4(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.OS4);
        }

        public static bool IsOs8(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.OS8);
        }

        public static bool IsOs16(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.OS16);
        }

        public static bool IsOs24(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.OS24);
        }

        public static bool IsOs32(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.OS32);
        }

        public static bool IsOs48(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.OS48);
        }

        public static bool IsOs64(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.OS64);
        }

        public static bool IsOs128(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.OS128);
        }

        /// <summary>
        /// DefaultValueConverter maps BS16, BS32 and BS64 to unsigned integers of 2, 4 and 8 bytes.
        /// </summary>
        public static bool IsBs16(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.BS16);
        }

        public static bool IsBs32(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.BS32);
        }

        public static bool IsBs64(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.BS64);
        }

        public static bool IsMmss01(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.Mmss01);
        }

        public static bool IsFloat(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.Float);
        }

        public static bool IsDrvCmd4(ushort type)
        {
            return (type == (ushort)DataTypeRenlanix.DrvCmd4);
        }

        /// <summary>
        /// Casts the code to DataTypeRenlanix and asks for its byte size. Anything over four bytes
        /// cannot fit the uint that DefaultValueConverter.GetValue returns, so GetValue gives 0 for
        /// it.
        /// </summary>
        public static bool IsLongDefaultValue(ushort type)
        {
            return ((DataTypeRenlanix)type).GetDataTypeSize() > 4;
        }

        /// <summary>
        /// IPv4 sits outside the number groups; DefaultValueConverter accepts its default as eight
        /// hex digits or in dotted notation.
        /// </summary>
        public static bool IsIpv4(ushort type)
        {
            return type == (ushort)DataTypeRenlanix.IPV4;
        }
    }
}
