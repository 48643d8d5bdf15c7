/*
 * Maps enum values to and from the text of their DescriptionAttribute by reflecting over the
 * enum's fields.
 */
using System;
using System.ComponentModel;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Extensions
{
    public static class EnumerationExtensions
    {
        public static string GetDescription(this Enum enumValue)
        {
            // The value's ToString name selects the field; a field without a Description attribute
            // throws ArgumentException instead of falling back to the name.
            var fieldInfo = enumValue.GetType().GetField(enumValue.ToString());

            if (Attribute.GetCustomAttribute(fieldInfo,
                    typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
            {
                return attribute.Description;
            }

            throw new ArgumentException("Item not found.", nameof(enumValue));
        }

        public static T GetEnumFromDescription<T>(this string description)
            where T : struct, Enum
        {
            var fields = typeof(T).GetFields();
            foreach (var info in fields)
            {
                if (Attribute.GetCustomAttribute(info,
                        typeof(DescriptionAttribute)) is DescriptionAttribute attrib)
                {
                    if (attrib.Description == description)
                    {
                        return (T)info.GetValue(null);
                    }
                }
                else if (info.Name == description)
                {
                    return (T)info.GetValue(null);
                }
            }

            // Last resort is Enum.TryParse ignoring case, so "red" still matches a field Red, and
            // a numeric string such as "5" yields value 5 even when no field defines it.
            if (Enum.TryParse<T>(description, true, out var result))
            {
                return result;
            }

            throw new ArgumentException("Not found description: " + description, nameof(description));
        }
    }
}
