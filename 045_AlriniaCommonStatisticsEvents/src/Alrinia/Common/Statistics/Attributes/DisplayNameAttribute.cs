/*
 * Attaches a readable label to an event class or to one of its properties. The label is fixed at
 * construction and read back through DisplayName.
 */
using System;

namespace Alrinia.Common.Statistics.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public class DisplayNameAttribute : Attribute
    {
        public string DisplayName { get; }

        public DisplayNameAttribute(string displayName)
        {
            DisplayName = displayName;
        }
    }
}
