/*
 * Extension methods around DataType. Two Map methods convert between DataType and
 * DataTypeRenlanix. A set of predicates sorts types into groups such as min/max types, integers,
 * strings, octet strings and bit strings, and range getters return limits for the types those
 * predicates allow. GetMinValue, GetMaxValue and the float getters check IsMinMaxDataType first
 * and throw InvalidOperationException for any type outside it. GetDigits derives the number of
 * decimal places from a scaling factor. Several predicates overlap or repeat the same set, so
 * changing one group leaves the others as they are.
 */
using System;
using System.Resources;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums
{
	public static class DataTypeHelper
	{
		/// <summary>
		/// The upper bound that GetMaxValue returns for Mmss01.
		/// </summary>
		public const uint MmssMaxValue = 35999u;

		/// <summary>
		/// The lower bound that GetMinValue returns for Mmss01.
		/// </summary>
		public const uint MmssMinValue = 0u;

		/// <summary>
		/// Converts DataType to the DataTypeRenlanix member of the same name; three DataType values
		/// with no same-named counterpart are folded into another type.
		/// </summary>
		public static DataTypeRenlanix Map(this DataType dataType)
		{
			switch (dataType)
			{
				case DataType.Invalid:
					return DataTypeRenlanix.Invalid;
				case DataType.U8:
					return DataTypeRenlanix.U8;
				case DataType.I16:
					return DataTypeRenlanix.I16;
				case DataType.U16:
					return DataTypeRenlanix.U16;
				case DataType.I32:
					return DataTypeRenlanix.I32;
				case DataType.U32:
					return DataTypeRenlanix.U32;
				case DataType.S10:
					return DataTypeRenlanix.S10;
				case DataType.S20:
					return DataTypeRenlanix.S20;
				case DataType.S30:
					return DataTypeRenlanix.S30;
				case DataType.S40:
					return DataTypeRenlanix.S40;
				case DataType.Bool:
					return DataTypeRenlanix.Bool;
				case DataType.DrvCmd:
					return DataTypeRenlanix.DrvCmd;
				case DataType.Os4:
					return DataTypeRenlanix.Os4;
				case DataType.Os8:
					return DataTypeRenlanix.Os8;
				case DataType.Os16:
					return DataTypeRenlanix.Os16;
				case DataType.Os24:
					return DataTypeRenlanix.Os24;
				case DataType.Os32:
					return DataTypeRenlanix.Os32;
				case DataType.Os48:
					return DataTypeRenlanix.Os48;
				case DataType.Os64:
					return DataTypeRenlanix.Os64;
				case DataType.Os128:
					return DataTypeRenlanix.Os128;
				case DataType.Float:
					return DataTypeRenlanix.Float;
				case DataType.Bs16:
					return DataTypeRenlanix.Bs16;
				case DataType.Bs32:
					return DataTypeRenlanix.Bs32;
				case DataType.Bs64:
					return DataTypeRenlanix.Bs64;
				case DataType.Mmss01:
					return DataTypeRenlanix.Mmss01;
				case DataType.Ewc:
					return DataTypeRenlanix.Ewc;
				case DataType.IPv4:
					return DataTypeRenlanix.IPv4;
				// Enum, Decimal and Hhmm map to U16, Float and U32. The reverse Map returns those
				// types, so these three do not come back unchanged after a round trip.
				case DataType.Enum:
					return DataTypeRenlanix.U16;
				case DataType.Decimal:
					return DataTypeRenlanix.Float;
				case DataType.Hhmm:
					return DataTypeRenlanix.U32;
				// Any value not listed, including an integer cast to DataType with no member,
				// throws ArgumentOutOfRangeException.
				default:
					throw new ArgumentOutOfRangeException(nameof(dataType), dataType, null);
			}
		}

		/// <summary>
		/// Converts DataTypeRenlanix back to the DataType of the same name. It never yields Enum,
		/// Decimal or Hhmm, and unlisted values throw ArgumentOutOfRangeException.
		/// </summary>
		public static DataType Map(this DataTypeRenlanix dataTypeRenlanix)
		{
			switch (dataTypeRenlanix)
			{
				case DataTypeRenlanix.Invalid:
					return DataType.Invalid;
				case DataTypeRenlanix.U8:
					return DataType.U8;
				case DataTypeRenlanix.I16:
					return DataType.I16;
				case DataTypeRenlanix.U16:
					return DataType.U16;
				case DataTypeRenlanix.I32:
					return DataType.I32;
				case DataTypeRenlanix.U32:
					return DataType.U32;
				case DataTypeRenlanix.S10:
					return DataType.S10;
				case DataTypeRenlanix.S20:
					return DataType.S20;
				case DataTypeRenlanix.S30:
					return DataType.S30;
				case DataTypeRenlanix.S40:
					return DataType.S40;
				case DataTypeRenlanix.Bool:
					return DataType.Bool;
				case DataTypeRenlanix.DrvCmd:
					return DataType.DrvCmd;
				case DataTypeRenlanix.Os4:
					return DataType.Os4;
				case DataTypeRenlanix.Os8:
					return DataType.Os8;
				case DataTypeRenlanix.Os16:
					return DataType.Os16;
				case DataTypeRenlanix.Os24:
					return DataType.Os24;
				case DataTypeRenlanix.Os32:
					return DataType.Os32;
				case DataTypeRenlanix.Os48:
					return DataType.Os48;
				case DataTypeRenlanix.Os64:
					return DataType.Os64;
				case DataTypeRenlanix.Os128:
					return DataType.Os128;
				case DataTypeRenlanix.Float:
					return DataType.Float;
				case DataTypeRenlanix.Bs16:
					return DataType.Bs16;
				case DataTypeRenlanix.Bs32:
					return DataType.Bs32;
				case DataTypeRenlanix.Bs64:
					return DataType.Bs64;
				case DataTypeRenlanix.Mmss01:
					return DataType.Mmss01;
				case DataTypeRenlanix.Ewc:
					return DataType.Ewc;
				case DataTypeRenlanix.IPv4:
					return DataType.IPv4;
				default:
					throw new ArgumentOutOfRangeException(nameof(dataTypeRenlanix), dataTypeRenlanix, null);
			}
		}




        /// <summary>
        /// Types that carry a minimum and a maximum: the four 16- and 32-bit integers, Bool, Float,
        /// Decimal and Mmss01. U8 is not in the set, and GetMinValue, GetMaxValue and the float
        /// getters all start with this check.
        /// </summary>
        public static bool IsMinMaxDataType(this DataType dataType)
        {
            switch (dataType)
            {
                case DataType.I16:
                case DataType.U16:
                case DataType.I32:
                case DataType.U32:
                case DataType.Bool:
                case DataType.Float:
                case DataType.Decimal:
                case DataType.Mmss01:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The same set as IsMinMaxDataType without Bool.
        /// </summary>
        public static bool IsNumericalMinMaxDataType(this DataType dataType)
        {
            if (dataType == DataType.I16 || dataType == DataType.U16 || dataType == DataType.I32 || dataType == DataType.U32 || dataType == DataType.Float || dataType == DataType.Decimal || dataType == DataType.Mmss01)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The same set as IsNumericalMinMaxDataType without Decimal.
        /// </summary>
        public static bool IsUnitDataType(this DataType dataType)
        {
            if (dataType == DataType.I16 || dataType == DataType.U16 || dataType == DataType.I32 || dataType == DataType.U32 || dataType == DataType.Float || dataType == DataType.Mmss01)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Integer-valued types, including Bool and Mmss01. U8 is not included here, although
        /// IsUnsignedInt counts it.
        /// </summary>
        public static bool IsIntegerDataType(this DataType dataType)
        {
            if (dataType == DataType.I16 || dataType == DataType.U16 || dataType == DataType.I32 || dataType == DataType.U32 || dataType == DataType.Bool || dataType == DataType.Mmss01)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only the four 16- and 32-bit integer types.
        /// </summary>
        public static bool IsMappedToDecimalDataType(this DataType dataType)
        {
            if (dataType == DataType.I16 || dataType == DataType.U16 || dataType == DataType.I32 || dataType == DataType.U32)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The four integer types of IsMappedToDecimalDataType plus Mmss01.
        /// </summary>
        public static bool IsScalFactorDataType(this DataType dataType)
        {
            if (dataType == DataType.I16 || dataType == DataType.U16 || dataType == DataType.I32 || dataType == DataType.U32 || dataType == DataType.Mmss01)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Enum and the three bit string types; Ewc does not count.
        /// </summary>
        public static bool IsListDataType(this DataType dataType)
        {
            if (dataType == DataType.Enum || dataType == DataType.Bs16 || dataType == DataType.Bs32 || dataType == DataType.Bs64)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The eight octet string sizes, the same set as IsOctetString.
        /// </summary>
        public static bool IsOctetStringDataType(this DataType dataType)
        {
            if (dataType == DataType.Os4 || dataType == DataType.Os8 || dataType == DataType.Os16 || dataType == DataType.Os24 || dataType == DataType.Os32 || dataType == DataType.Os48 || dataType == DataType.Os64 || dataType == DataType.Os128)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The four string lengths, the same set as IsString.
        /// </summary>
        public static bool IsStringDataType(this DataType dataType)
        {
            if (dataType == DataType.S10 || dataType == DataType.S20 || dataType == DataType.S30 || dataType == DataType.S40)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The same set as IsListDataType without Enum.
        /// </summary>
        public static bool IsBitStringDataType(this DataType dataType)
        {
            if (dataType == DataType.Bs16 || dataType == DataType.Bs32 || dataType == DataType.Bs64)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only Float passes both checks. float.MinValue is the most negative finite float, about
        /// -3.4e38, not the smallest positive one.
        /// </summary>
        public static float GetFloatMinValue(this DataType dataType)
        {
            if (IsMinMaxDataType(dataType) == false)
            {
                throw new InvalidOperationException("No MinMaxDataType");
            }

            if (dataType != DataType.Float)
            {
                throw new InvalidOperationException("FloatMinValue is undefined other DataTypes than float");
            }

            return float.MinValue;
        }

        /// <summary>
        /// Only Float passes both checks and gets float.MaxValue, about 3.4e38.
        /// </summary>
        public static float GetFloatMaxValue(this DataType dataType)
        {
            if (IsMinMaxDataType(dataType) == false)
            {
                throw new InvalidOperationException("No MinMaxDataType");
            }

            if (dataType != DataType.Float)
            {
                throw new InvalidOperationException("FloatMaxValue is undefined other DataTypes than float");
            }

            return float.MaxValue;
        }

        /// <summary>
        /// The checks run in order: a type outside IsMinMaxDataType throws
        /// InvalidOperationException, and so does Float. Decimal passes both checks, has no case in
        /// the switch and ends in ArgumentOutOfRangeException. The long return type holds both the
        /// I32 minimum and every U32 value.
        /// </summary>
        public static long GetMinValue(this DataType dataType)
        {
            if (IsMinMaxDataType(dataType) == false)
            {
                throw new InvalidOperationException("No MinMaxDataType");
            }

            if (dataType == DataType.Float)
            {
                throw new InvalidOperationException("MinValue is undefined for DataTypeRenlanix float");
            }

            switch (dataType)
            {
                case DataType.Bool:
                    return 0;
                case DataType.U8:
                    return 0;
                case DataType.I16:
                    return -32768;
                case DataType.U16:
                    return 0;
                case DataType.I32:
                    return -2147483648;
                case DataType.U32:
                    return 0;
                case DataType.Mmss01:
                    return MmssMinValue;
                default:
                    throw new ArgumentOutOfRangeException("dataType");
            }
        }

        /// <summary>
        /// Decimal and Float are rejected with InvalidOperationException after the min/max check,
        /// so the switch only sees the integer types, Bool and Mmss01.
        /// </summary>
        public static long GetMaxValue(this DataType dataType)
        {
            if (IsMinMaxDataType(dataType) == false)
            {
                throw new InvalidOperationException("No MinMaxDataType");
            }

            if (dataType == DataType.Decimal)
            {
                throw new InvalidOperationException("MaxValue is undefined for DataType decimal");
            }

            if (dataType == DataType.Float)
            {
                throw new InvalidOperationException("MaxValue is undefined for DataType float");
            }

            switch (dataType)
            {
                case DataType.Bool:
                    return 1;
                case DataType.U8:
                    return 255;
                case DataType.I16:
                    return 32767;
                case DataType.U16:
                    return 65535;
                case DataType.I32:
                    return 2147483647;
                case DataType.U32:
                    // 4294967295 does not fit in an int; the long return type holds it.
                    return 4294967295;
                case DataType.Mmss01:
                    return MmssMaxValue;
                default:
                    throw new ArgumentOutOfRangeException("dataType");
            }
        }

        /// <summary>
        /// Returns i when scalFactor equals 10^-i for i from 0 to 9, e.g. 0.01 gives 2 and 1 gives
        /// 0.
        /// </summary>
        public static int GetDigits(decimal scalFactor)
        {
            for (int i = 0; i < 10; i++)
            {
                // 1 / Math.Pow runs in double and Convert.ToDecimal turns the result into a
                // decimal, e.g. i = 2 gives 0.01. Decimal equality ignores trailing zeros, so
                // 0.010m also matches.
                var factor = Convert.ToDecimal(1 / System.Math.Pow(10, i));
                if (factor == scalFactor)
                {
                    return i;
                }
            }

            // A factor that matches no power in the range, such as 0.5, 10 or 1e-10, throws.
            throw new InvalidOperationException("Couldn't determine digits from ScalFactor");
        }

        public static bool IsDrvCmd(this DataType dataType)
        {
            // The same test as IsDrvCmd4.
            return dataType == DataType.DrvCmd;
        }

        public static bool IsU16(this DataType dataType)
        {
            return dataType == DataType.U16;
        }

        public static bool IsI16(this DataType dataType)
        {
            return dataType == DataType.I16;
        }

        #region bit string

        public static bool IsBs16(this DataType dataType)
        {
            return dataType == DataType.Bs16;
        }

        public static bool IsBs32(this DataType dataType)
        {
            return dataType == DataType.Bs32;
        }

        public static bool IsBs64(this DataType dataType)
        {
            return dataType == DataType.Bs64;
        }

        public static bool IsOs4(this DataType dataType)
        {
            return dataType == DataType.Os4;
        }

        #endregion

        #region Arithmetic types 
        public static bool IsNumber(this DataType type)
        {
            // True for U8, U16, U32, Mmss01, I16 and I32; Float, Decimal and Bool are not counted
            // as numbers here.
            return type.IsUnsignedInt() || type.IsSignedInt();
        }
        #endregion


        #region Arithmetic types
        /// <summary>
        /// is type a signed int
        /// </summary>
        public static bool IsSignedInt(this DataType type)
        {
            return type == DataType.I16 || type == DataType.I32;
        }

        /// <summary>
        /// is type an unsigned int
        /// </summary>
        public static bool IsUnsignedInt(this DataType type)
        {
            // Mmss01 counts as unsigned here, so IsNumber accepts it.
            return type == DataType.U16 || type == DataType.U8 || type == DataType.U32 || type == DataType.Mmss01;
        }
        #endregion


        #region Char types
        /// <summary>
        /// is type a std::String
        /// </summary>
        public static bool IsString(this DataType type)
        {
            // The same set as IsStringDataType.
            return type == DataType.S10 || type == DataType.S20 || type == DataType.S30 || type == DataType.S40;
        }
        #endregion

        #region UI Types

        /// <summary>
        /// Evals true if the value is typeof int32
        /// </summary>
        public static bool IsI32(this DataType type)
        {
            return type == DataType.I32;
        }

        /// <summary>
        /// Evals true if the value is typeof UInt8
        /// </summary>
        public static bool IsU8(this DataType type)
        {
            return type == DataType.U8;
        }

        /// <summary>
        /// Evals true if the value is typeof UInt32
        /// </summary>
        public static bool IsU32(this DataType type)
        {
            return type == DataType.U32;
        }

        /// <summary>
        /// Evals true if the value is typeof String10
        /// </summary>
        public static bool IsS10(this DataType type)
        {
            return type == DataType.S10;
        }

        /// <summary>
        /// Evals true if the value is typeof String20
        /// </summary>
        public static bool IsS20(this DataType type)
        {
            return type == DataType.S20;
        }

        /// <summary>
        /// Evals true if the value is typeof String30
        /// </summary>
        public static bool IsS30(this DataType type)
        {
            return type == DataType.S30;
        }

        /// <summary>
        /// Evals true if the value is typeof String40
        /// </summary>
        public static bool IsS40(this DataType type)
        {
            return type == DataType.S40;
        }

        /// <summary>
        /// Evals true if the value is typeof boolean
        /// </summary>
        public static bool IsBoolean(this DataType type)
        {
            return type == DataType.Bool;
        }

        /// <summary>
        /// Evals true if the value is typeof enum or Enum with Constants
        /// </summary>
        public static bool IsEwc(this DataType type)
        {
            // Matches Ewc alone; DataType.Enum returns false.
            return type == DataType.Ewc;
        }

        #region OctetString

        /// <summary>
        /// Evals true if the value is typeof OctetString
        /// </summary>
        public static bool IsOctetString(this DataType type)
        {
            // The same set as IsOctetStringDataType.
            return type == DataType.Os4 ||
                   type == DataType.Os8 ||
                   type == DataType.Os16 ||
                   type == DataType.Os24 ||
                   type == DataType.Os32 ||
                   type == DataType.Os48 ||
                   type == DataType.Os64 ||
                   type == DataType.Os128;
        }

        /// <summary>
        /// Evals true if the value is typeof OctetString 8
        /// </summary>
        public static bool IsOs8(this DataType type)
        {
            return type == DataType.Os8;
        }

        /// <summary>
        /// Evals true if the value is typeof OctetString 16
        /// </summary>
        public static bool IsOs16(this DataType type)
        {
            return type == DataType.Os16;
        }

        /// <summary>
        /// Evals true if the value is typeof OctetString 24
        /// </summary>
        public static bool IsOs24(this DataType type)
        {
            return type == DataType.Os24;
        }

        /// <summary>
        /// Evals true if the value is typeof OctetString 32
        /// </summary>
        public static bool IsOs32(this DataType type)
        {
            return type == DataType.Os32;
        }

        /// <summary>
        /// Evals true if the value is typeof OctetString 48
        /// </summary>
        public static bool IsOs48(this DataType type)
        {
            return type == DataType.Os48;
        }

        /// <summary>
        /// Evals true if the value is typeof OctetString 64
        /// </summary>
        public static bool IsOs64(this DataType type)
        {
            return type == DataType.Os64;
        }

        /// <summary>
        /// Evals true if the value is typeof OctetString 128
        /// </summary>
        public static bool IsOs128(this DataType type)
        {
            return type == DataType.Os128;
        }

        #endregion

        public static bool IsMmss01(this DataType type)
        {
            return type == DataType.Mmss01;
        }

        public static bool IsFloat(this DataType type)
        {
            return type == DataType.Float;
        }

        public static bool IsDrvCmd4(this DataType type)
        {
            // The same test as IsDrvCmd.
            return type == DataType.DrvCmd;
        }

        public static bool IsIpv4(this DataType type)
        {
            return type == DataType.IPv4;
        }

        #endregion

        /// <summary>
        /// The same set as IsMinMaxDataType without Decimal.
        /// </summary>
        public static bool IsMinMaxValueDataType(this DataType dataType)
        {
            switch (dataType)
            {
                case DataType.I16:
                case DataType.U16:
                case DataType.I32:
                case DataType.U32:
                case DataType.Bool:
                case DataType.Float:
                case DataType.Mmss01:
                    return true;
                default:
                    return false;
            }
        }
    }
}
