/*
 * Turns raw response strings into typed values. The generic class maps an integer string onto a
 * defined member of enum T, and also accepts T as a nullable enum. The static class parses
 * unsigned-number strings into nullable bool, double, ushort or uint, and returns null when
 * parsing fails.
 */
using System;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Helper
{
    public class DataObjectRawValueParser<T>
    {
        public static T ConvertIntStringToEnum(string responseValue)
        {
            if (int.TryParse(responseValue, out var result))
            {
                var type = typeof(T);
                // Unwrapping lets T be a nullable enum, because IsEnumDefined and Enum.ToObject
                // need the enum type itself.
                var nullableEnumType = Nullable.GetUnderlyingType(type);
                if (nullableEnumType != null)
                {
                    type = nullableEnumType;
                }

                if (type.IsEnumDefined(result))
                {
                    return (T)Enum.ToObject(type, result);
                }
                // A number that parses but matches no member throws instead of returning a value.
                throw new InvalidOperationException(string.Format("{0} is undefined for {1}", result, type));
            }

            // Unparseable input gives default(T), which is null for a nullable T.
            return default(T);
        }
    }

    public static class DataObjectRawValueParser
    {
        public static bool? ConvertUshortStringToNullableBool(string responseValue)
        {
            if (!ushort.TryParse(responseValue, out var result))
            {
                return null;
            }

            // Any value of 1 or more is true, so "0" gives false and "7" gives true.
            return result >= 1;
        }

        public static double? ConvertUshortStringToNullableDouble(string responseValue)
        {
            if (!ushort.TryParse(responseValue, out var result))
            {
                return null;
            }

            return result;
        }

        public static ushort? ConvertUshortStringToNullableUshort(string responseValue)
        {
            if (!ushort.TryParse(responseValue, out var result))
            {
                return null;
            }

            return result;
        }

        public static uint? ConvertUintStringToNullableUint(this string responseValue)
        {
            if (!uint.TryParse(responseValue, out var result))
            {
                return null;
            }

            return result;
        }
    }
}
