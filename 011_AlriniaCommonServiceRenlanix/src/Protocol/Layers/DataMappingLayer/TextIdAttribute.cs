#region

using System;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper;
using System.Linq;
using System.Reflection;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer
{
    /// <summary>
    /// Defines the text id wich map the enum to string file id.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Enum | AttributeTargets.Property)]
    internal sealed class TextIdAttribute : Attribute
    {
        /// <summary>
        /// Attaches a text id to an enum field. TextIdAttributeHelper reads it back by value.
        /// </summary>
        public TextIdAttribute(string textId)
        {
            TextId = textId;
        }

        public string TextId { get; }
    }

    internal static class TextIdAttributeHelper
    {
        /// <summary>
        /// Gets the text identifier for the <paramref name="code"/>
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public static string GetTextId(ReadDataObjectErrorCode code)
        {
            // Every ReadDataObjectErrorCode value passed here needs a TextIdAttribute. Without
            // one, attr is null and reading TextId throws.
            var attr = code.GetAttribute<TextIdAttribute>();
            return attr.TextId;
        }

        /// <summary>
        /// Gets the attribute of an enum.
        /// </summary>
        /// <typeparam name="TAttribute">The custom attribute type.</typeparam>
        /// <param name="value">The value.</param>
        /// <returns>The custom attribute.</returns>
        public static TAttribute GetAttribute<TAttribute>(this Enum value)
            where TAttribute : Attribute
        {
            var type = value.GetType();
            // The attribute sits on the enum field itself, so the value's name is used to find
            // that field by reflection.
            var name = Enum.GetName(type, value);
            return type
                .GetRuntimeField(name)
                .GetCustomAttributes(false)
                .OfType<TAttribute>()
                .SingleOrDefault();
        }
    }
}
