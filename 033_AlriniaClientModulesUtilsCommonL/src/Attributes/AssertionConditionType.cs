namespace Alrinia.Client.Modules.Utils.Common.Logic.Attributes
{
    /// <summary>
    ///     Specifies the condition type.
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        /// Later members follow in order, 1 to 3.
        /// </summary>
        IS_TRUE = 0,
        IS_FALSE,
        IS_NULL,
        IS_NOT_NULL,
    }
}
