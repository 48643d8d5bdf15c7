/*
 * Attribute holding one readable label, set in the constructor and read-only from then on.
 */
using System;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Attributes
{
    public class DisplayNameAttribute : Attribute
    {
        public DisplayNameAttribute(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }
    }
}
