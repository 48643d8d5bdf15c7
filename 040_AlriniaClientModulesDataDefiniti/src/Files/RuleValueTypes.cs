namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    /// <summary>
    /// Kind of data object an atomic rule operand refers to (AtomicRuleCT.OperandType).
    /// </summary>
    public enum TypeFlagType : uint
    {
        PRM = 1,
        PZD = 2
    }

    /// <summary>
    /// Meaning of AtomicRuleCT.Value: FIX and DEF name a data object (parameter or process datum,
    /// same codes as <see cref="TypeFlagType"/>), ABS, REL and ENU a constant value, Read and ReadX a
    /// value that is only displayed.
    /// </summary>
    public enum ValueType : uint
    {
        FIX = TypeFlagType.PRM,
        DEF = TypeFlagType.PZD,
        ABS = 3,
        REL = 4,
        ENU = 5,

        /// <summary>
        /// Display-only values; a rule comparing against them is always satisfied.
        /// </summary>
        Read = 6,
        ReadX = 7
    }

    /// <summary>
    /// Node type of a combined rule; 0 is an atomic rule.
    /// </summary>
    public enum CombinedNodeType : uint
    {
        AND = 1,
        OR = 2
    }
}
