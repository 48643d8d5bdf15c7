using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Attributes
{
    /// <summary>
    /// Marks a parameter, field, property or return value whose value is never null (code-analysis hint only).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
                    AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Event |
                    AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.GenericParameter)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
