/*
 * Walks enum members in an order set by EnumOrderAttribute, reads attributes attached to members,
 * and lists values with their DescriptionAttribute text. GetWithOrder supplies the member names
 * that GetNext and IsFirstBeforeSecond scan, and a value is matched to a name through its
 * ToString. The generic EnumHelper<T> uses Enum.GetValues order instead, and its lookups use
 * reflection on the member named by the value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public static class EnumHelper
    {
        /// <summary>
        /// Steps one place along the GetWithOrder sequence and reports whether a neighbour existed;
        /// on false, nextItem keeps startItem. Example with A [EnumOrder(2)], B [EnumOrder(1)] and
        /// C unmarked: the order is C, B, A, so B with doNext gives A, while A with doNext returns
        /// false.
        /// </summary>
        public static bool GetNext<T>(T startItem, bool doNext, out T nextItem)
        {
            nextItem = startItem;

            var enumType = typeof(T);
            // Nullable enum types are unwrapped so GetWithOrder and Enum.Parse see the enum
            // itself, which is what allows a null start.
            var nullableType = Nullable.GetUnderlyingType(typeof(T));

			if (nullableType != null)
				enumType = nullableType;

			var enumerationValues = enumType.GetWithOrder().ToArray();

            // A null start has no position, so it picks the first name when moving forward and the
            // last when moving back.
            if (startItem == null)
            {
                if (enumerationValues.Length == 0)
                    return false;

                nextItem = (T)Enum.Parse(enumType, doNext ? enumerationValues[0] : enumerationValues[enumerationValues.Length - 1]);
                return true;
            }

			for (var i = 0; i < enumerationValues.Length; i++)
			{
				// Matching is by name, so a value whose ToString is not a single member name finds
				// no match and the method returns false.
				if (startItem.ToString().Equals(enumerationValues[i]))
				{
					if (doNext)
						i += 1;
					else
						i -= 1;

					// Stepping past either end gives false rather than wrapping round.
					if (i < 0 || i >= enumerationValues.Length)
						return false;

					
					nextItem = (T)Enum.Parse(enumType, enumerationValues[i]);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Reads attribute T from the member named by the value, ignoring inherited attributes, and
		/// gives null when it is absent; a value with no named member leaves memInfo empty, so
		/// memInfo[0] throws.
		/// </summary>
		public static T GetAttributeOfType<T>(this Enum enumVal) where T : Attribute
		{
			var type = enumVal.GetType();
			var memInfo = type.GetMember(enumVal.ToString());
			var attributes = memInfo[0].GetCustomAttributes(typeof(T), false);

			return (attributes.Length > 0) ? (T)attributes[0] : null;
		}

		/// <summary>
		/// Uses order attributes.
		/// </summary>
		public static bool IsFirstBeforeSecond<T>(T firstItem, T secondItem)
		{
			// T must be an enum type itself, since GetWithOrder throws for any other type,
			// Nullable included. Whichever name appears first in the order decides, so equal items
			// return true and items not found return false.
			var enumerationValues = typeof(T).GetWithOrder().ToArray();

			for (var i = 0; i < enumerationValues.Length; i++)
			{
				if (firstItem.ToString().Equals(enumerationValues[i]))
				{
					return true;
				}
				if (secondItem.ToString().Equals(enumerationValues[i]))
				{
					return false;
				}
			}

			return false;
		}

		/// <summary>
		/// Lists values in Enum.GetValues order, not in EnumOrder order.
		/// </summary>
		public static List<T> GetValues<T>()
	    {
		    var enumerationValues = Enum.GetValues(typeof(T)).Cast<T>().ToList();

		    return enumerationValues;
	    }
    }
}


namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{ 
	/// <summary>
	/// One order per member; several members may share the same order.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public class EnumOrderAttribute : System.Attribute
	{
		public int Order { get; set; }

		public EnumOrderAttribute(int order)
		{
			Order = order;
		}
	}

	public static class EnumExtensions
	{
		/// <summary>
		/// Only static fields are taken, because those are the enum members, and this skips the
		/// instance field that holds the value. Unmarked members sort as order 0, so they come
		/// before positive orders; ties keep their field order because LINQ orderby is stable.
		/// </summary>
		public static IEnumerable<string> GetWithOrder(this Type type)
		{
			if (!type.IsEnum)
				throw new ArgumentException("Type must be an enum: " + type);

			return
				from field in type.GetFields()
				where field.IsStatic
				select new { field = field, attribute = field.GetCustomAttribute<EnumOrderAttribute>() } into fieldInfo
				orderby fieldInfo.attribute != null ? fieldInfo.attribute.Order : 0
				select fieldInfo.field.Name;
		}
	}
}



namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public static class EnumHelper<T>
    {
        /// <summary>
        /// Every value not in ignoreValues must carry a DescriptionAttribute, because First throws
        /// otherwise. Values are boxed, and Contains compares boxed enums by value.
        /// </summary>
        public static List<ValueDescriptionItem> GetValuesAndDescriptions(T[] ignoreValues = null)
        {
            var values = Enum.GetValues(typeof(T)).Cast<object>();
            var list = new List<ValueDescriptionItem>();

            foreach (var value in values)
            {
                if (ignoreValues != null && ignoreValues.Cast<object>().Contains(value))
                    continue;

                var description = value.GetType().GetMember(value.ToString())[0].GetCustomAttributes(true).OfType<DescriptionAttribute>().First().Description;

                list.Add(new ValueDescriptionItem {Value = value, Description = description});
            }

            return list;
        }

        public static List<T> GetValues(T[] ignoreValues = null)
        {
            var enumerationValues = Enum.GetValues(typeof(T)).Cast<T>().ToList();

            if (ignoreValues != null)
            {
                foreach (var ignoreValue in ignoreValues)
                {
                    // Remove drops only the first match, and an ignored value that is not in the
                    // list is simply skipped.
                    enumerationValues.Remove(ignoreValue);
                }
            }

            return enumerationValues;
        }

        /// <summary>
        /// Get description of enumeration
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetDescription(T value)
        {
            var type = value.GetType();
            var memInfo = type.GetMember(value.ToString());

            // Throws ArgumentOutOfRangeException when the value names no member, such as an
            // undefined number; a member without a DescriptionAttribute makes First throw instead.
            if (!memInfo.Any())
                throw new ArgumentOutOfRangeException(nameof(value), $"Value {value} in Type {type} not found.");

            var attributes = memInfo[0].GetCustomAttributes(true);

            return attributes.OfType<DescriptionAttribute>().First().Description;
        }


        public static object GetAttribute(T value, Type attributeType)
        {
            var type = value.GetType();
            var memInfo = type.GetMember(value.ToString());

            if (!memInfo.Any())
                throw new ArgumentOutOfRangeException(nameof(value), $"Value {value} in Type {type} not found.");

            var attributes = memInfo[0].GetCustomAttributes(attributeType, true);

            // Unlike GetDescription, returns null rather than throwing when the attribute is
            // missing.
            return attributes.FirstOrDefault();
        }
    }
}
