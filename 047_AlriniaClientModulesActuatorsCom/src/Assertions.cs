/*
 * Enums for the check an assertion condition makes and for flag-based kinds of collection access.
 */
using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base
{
    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3
    }

    [Flags]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        /// <summary>
        /// 6 is 2 | 4, so it includes the ModifyExistingContent bit.
        /// </summary>
        UpdatedContent = 6
    }
}
