using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base
{
    /// <summary>
    ///   Defines implicit assignment and access for types and members.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary> Default. Combines <see cref="Access"/>, <see cref="Assign"/> and <see cref="InstantiatedWithFixedConstructorSignature"/>. </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        /// <summary> Indicates implicit access to a target member. </summary>
        Access = 1,
        /// <summary> Indicates implicit assignment to a target member. </summary>
        Assign = 2,
        /// <summary> Indicates implicit instantiation of a type with fixed constructor signature. That means any unused constructor parameters won't be reported as such. </summary>
        InstantiatedWithFixedConstructorSignature = 4,
        /// <summary> Indicates implicit instantiation of a type. </summary>
        InstantiatedNoFixedConstructorSignature = 8,
    }

    /// <summary>
    ///   Specify what is considered to be used implicitly when marked
    ///   with <see cref="ImplicitUseKindFlags"/>.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary> Default. Same as <see cref="Itself"/>. </summary>
        Default = Itself,
        /// <summary> Only entity marked with attribute is considered used. </summary>
        Itself = 1,
        /// <summary> Members of entity marked with attribute are considered used. </summary>
        Members = 2,
        /// <summary> Entity marked with attribute and all its members considered used. </summary>
        WithMembers = Itself | Members
    }
}
