/*
 * Describes each integer kind of DataTypeInt: whether it is signed, and its smallest and largest
 * value. Each method maps the enum with a switch and throws ArgumentOutOfRangeException for any
 * value outside the eight listed members.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums
{
    public static class DataTypeIntegerExtensions
    {
        public static bool IsSigned(this DataTypeInt dataTypeInt)
        {
            return dataTypeInt switch
            {
                DataTypeInt.U8 => false,
                DataTypeInt.U16 => false,
                DataTypeInt.U32 => false,
                DataTypeInt.U64 => false,
                DataTypeInt.S8 => true,
                DataTypeInt.S16 => true,
                DataTypeInt.S32 => true,
                DataTypeInt.S64 => true,
                _ => throw new ArgumentOutOfRangeException(nameof(dataTypeInt), dataTypeInt, null)
            };
        }

        /// <summary>
        /// Returns decimal so that every bound fits exactly. Decimal holds the full range of ulong
        /// and long, and no range check has to mix signed and unsigned types. For example, S8 gives
        /// -128 and U8 gives 0.
        /// </summary>
        public static decimal MinValue(this DataTypeInt dataTypeInt)
        {
            return dataTypeInt switch
            {
                DataTypeInt.U8 => decimal.Zero,
                DataTypeInt.U16 => decimal.Zero,
                DataTypeInt.U32 => decimal.Zero,
                DataTypeInt.U64 => decimal.Zero,
                DataTypeInt.S8 => new decimal(sbyte.MinValue),
                DataTypeInt.S16 => new decimal(short.MinValue),
                DataTypeInt.S32 => new decimal(int.MinValue),
                DataTypeInt.S64 => new decimal(long.MinValue),
                _ => throw new ArgumentOutOfRangeException(nameof(dataTypeInt), dataTypeInt, null)
            };
        }

        /// <summary>
        /// Paired with MinValue to give an inclusive range. For example, S16 spans -32768 to 32767
        /// and U64 tops out at 18446744073709551615, which double could not represent exactly.
        /// </summary>
        public static decimal MaxValue(this DataTypeInt dataTypeInt)
        {
            return dataTypeInt switch
            {
                DataTypeInt.U8 => new decimal(byte.MaxValue),
                DataTypeInt.U16 => new decimal(ushort.MaxValue),
                DataTypeInt.U32 => new decimal(uint.MaxValue),
                DataTypeInt.U64 => new decimal(ulong.MaxValue),
                DataTypeInt.S8 => new decimal(sbyte.MaxValue),
                DataTypeInt.S16 => new decimal(short.MaxValue),
                DataTypeInt.S32 => new decimal(int.MaxValue),
                DataTypeInt.S64 => new decimal(long.MaxValue),
                _ => throw new ArgumentOutOfRangeException(nameof(dataTypeInt), dataTypeInt, null)
            };
        }
    }
}
