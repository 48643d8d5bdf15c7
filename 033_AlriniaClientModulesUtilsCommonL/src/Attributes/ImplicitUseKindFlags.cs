using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Attributes
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Combines the first three flags, value 7, and excludes
        /// InstantiatedNoFixedConstructorSignature.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>
        /// Only entity marked with attribute considered used.
        /// </summary>
        Access = 0x1,

        /// <summary>
        /// Indicates implicit assignment to a member.
        /// </summary>
        Assign = 0x2,

        /// <summary>
        /// Indicates implicit instantiation of a type with fixed constructor signature.
        /// That means any unused constructor parameters won't be reported as such.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 0x4,

        /// <summary>
        /// Indicates implicit instantiation of a type without regard to the signature of the constructor.
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 0x8,
    }
}
