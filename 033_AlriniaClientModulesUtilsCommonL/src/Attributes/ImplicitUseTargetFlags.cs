using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Attributes
{
    // Should be used on attributes and causes ReSharper
    // to not mark symbols marked with such attributes
    // as unused (as well as by other usage inspections)
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Equal to Itself, value 1; WithMembers is 3.
        /// </summary>
        Default = Itself,
        Itself = 1,

        // Members of entity marked with attribute are considered used.
        Members = 2,

        // Inherited entities are considered used.
        WithInheritors = 4,

        // Entity marked with attribute and all its members considered used.
        WithMembers = Itself | Members
    }
}
