namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Results
{
    /// <summary>
    /// Result of an attempt to set a value.
    /// </summary>
    public enum ValueSetState
    {
        Undefined,
        NotSet,
        Error,
        OK,
        NotOverridden,
        Ignored,
        /// <summary>
        /// The value was applied (overridden) without judging its validity.
        /// </summary>
        Set
    }
}
