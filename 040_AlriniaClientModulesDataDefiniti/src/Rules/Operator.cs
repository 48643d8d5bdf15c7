namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    /// <summary>
    /// Comparison operator of an atomic rule (AtomicRuleCT.Operator).
    /// </summary>
    public enum Operator
    {
        Undef = 0,
        LessThan = 1,
        GreaterThan = 2,
        LessThanOrEqual = 3,
        GreaterThanOrEqual = 4,
        Equal = 5,
        Unequal = 6
    }
}
