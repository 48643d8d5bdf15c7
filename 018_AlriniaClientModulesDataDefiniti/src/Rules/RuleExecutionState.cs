namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules
{
    /// <summary>
    /// Result of a rule execution. Names of the same meaning share one value: a satisfied rule is
    /// fulfilled (True, Ok), a not satisfied one has failed (False), a deactivated one is ignored
    /// (Disabled), one never executed is undefined (Untouched).
    /// </summary>
    public enum RuleExecutionState
    {
        Undefined = 0,
        Fulfilled,
        NotSatisfied,
        NotDetermined,
        PositiveParameterUpdateRequired,
        NegativeParameterUpdateRequired,
        Ignored,
        Inactive,
        NotInitialized,
        Unknown,
        Error,
        Warning,

        Satisfied = Fulfilled,
        True = Fulfilled,
        Ok = Fulfilled,
        False = NotSatisfied,
        Failed = NotSatisfied,
        Disabled = Ignored,
        Untouched = Undefined
    }
}
