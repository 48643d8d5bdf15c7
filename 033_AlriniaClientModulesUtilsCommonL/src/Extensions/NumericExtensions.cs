/*
 * Parses strings to double with a comma accepted as the decimal mark, and tests whether a boxed
 * value is of a built-in numeric type.
 */
using System;
using System.Globalization;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Extensions
{
    public static class NumericExtensions
    {
        public static Boolean TryParseAsDouble(this String d, out Double retVal)
        {
            retVal = default;
            if (String.IsNullOrEmpty(d))
            {
                return false;
            }
            // Every comma becomes a dot before invariant parsing, so "3,5" gives 3.5, while
            // "1,234.5" turns into "1.234.5" and fails.
            return Double.TryParse(d.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out retVal);
        }

        public static Boolean IsNumericType(this Object o)
        {
            // Type.GetTypeCode reports an enum by its underlying integer type, so boxed enum
            // values count as numeric; char, bool and BigInteger do not.
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Single:
                    return true;
                default:
                    return false;
            }
        }
    }
}
