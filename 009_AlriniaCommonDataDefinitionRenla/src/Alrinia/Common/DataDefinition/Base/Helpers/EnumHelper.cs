/*
 * Finds an enum member's field by the name ToString gives it and returns that field's first
 * attribute of the requested type, or null when the field has none.
 */
using System;
using System.Linq;

namespace Alrinia.Common.DataDefinition.Base.Helpers
{
    internal static class EnumHelper<T>
    {
        internal static object GetAttribute(T value, Type attributeType)
        {
            var type = value.GetType();

            var memInfo = type.GetMember(value.ToString());

            // A value with no named member, such as (DisplayTextRegions)9, finds no field and ends
            // here.
            if (!memInfo.Any())
            {
                throw new ArgumentOutOfRangeException("value",
                    string.Format("Value {1} in Type {0} not found.", type, value));
            }

            var attributes = memInfo[0].GetCustomAttributes(attributeType, true);
            return attributes.FirstOrDefault();
        }
    }

}
