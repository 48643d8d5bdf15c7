/*
 * Converts a nullable unsigned number into an enum of type T, or of the enum inside a nullable T.
 * Null gives default, and a number that names no defined member throws.
 */
using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Enums
{
	public class EnumConverter<T>
	{
		public static T ConvertFromNullableUInt(uint? value)
		{
			if (value == null)
			{
				return default;
			}

			var type = typeof(T);
			var underlyingType = Nullable.GetUnderlyingType(type);

			if (underlyingType != null)
			{
				type = underlyingType;
			}

			var intValue = (int) value;
			if (!Enum.IsDefined(type, intValue))
			{
				throw new InvalidOperationException($"{intValue} is undefined for {type}");
			}

			return (T) Enum.ToObject(type, intValue);
		}
	}
}
