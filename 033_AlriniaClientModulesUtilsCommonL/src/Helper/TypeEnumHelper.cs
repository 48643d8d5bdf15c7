using System;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    /// <summary>
    /// The protected constructor leaves only the static members usable. Derive from the class to
    /// name a typed helper.
    /// </summary>
    public class TypeEnumHelper<T>
    {
        protected TypeEnumHelper() { }

        /// <summary>
        /// Gets the value of the <see cref="DescriptionAttribute"/> 
        /// associated with the passed enumeration value.
        /// </summary>
        /// <param name="value">The value of the enumeration constant for which 
        /// the attribute value is being requested.</param>
        /// <returns>The value of the associated <see cref="DescriptionAttribute"/> for the 
        /// passed enumeration value; if no such attribute exists, an
        /// <see cref="ArgumentOutOfRangeException"/> is thrown.</returns>
        /// <remarks>
        /// This method uses the Attribute.GetCustomAttribute method internally, so 
        /// it is assumed that a custom attribute has been defined for the passed in 
        /// value already.
        /// </remarks>
        public static string GetDescription(T value)
        {
            var attribute = (DescriptionAttribute)GetAttribute(value, typeof(DescriptionAttribute));

            if (attribute == null)
            {
                // A missing Description is treated as an out-of-range value rather than returned
                // as null.
                throw new ArgumentOutOfRangeException(nameof(value));
            }

            return attribute.Description;
        }

        /// <summary>
        /// Gets the value of the custom attribute
        /// associated with the passed enumeration value.
        /// </summary>	
        /// <param name="value">The value of the enumeration constant for which 
        /// the attribute value is being requested.</param>
        /// <param name="attributeType"></param>
        /// <returns>The value of the associated custom attribute for the
        /// passed enumeration value, if such an attribute exists; if not, null.</returns>
        /// <remarks>
        /// This method uses the Attribute.GetCustomAttribute method internally, so 
        /// it is assumed that a custom attribute has been defined for the passed in 
        /// value already.
        /// </remarks>
        public static object GetAttribute(T value, Type attributeType)
        {
            // grab the type and create a type description
            var virtualType = value.GetType();
            // For an enum, ToString gives the member name. Combined flags ("A, B") and undefined
            // numbers give text that matches no member, which leads to the throw below. A null
            // value throws at GetType.
            var memberInfo = virtualType.GetMember(value.ToString());

            if (!memberInfo.Any())
            {
                throw new ArgumentOutOfRangeException(nameof(value), $@"Value {value} in Type {virtualType} not found.");
            }

            // Inherited attributes are included. With several matches the first is returned, and
            // with none the result is null.
            return memberInfo[0].GetCustomAttributes(attributeType, true).FirstOrDefault();
        }
    }
}
