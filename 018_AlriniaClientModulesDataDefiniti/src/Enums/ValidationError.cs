namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums
{
    /// <summary>
    /// Numbering is implicit: Undefined is 0 and NoError is 1. Inserting a member shifts every
    /// later value, so add new ones at the end.
    /// </summary>
    public enum ValidationError
    {
        /// <summary>
        /// Has to be set
        /// </summary>
        Undefined,
        /// <summary>
        /// There is no error
        /// </summary>
        NoError,
        /// <summary>
        /// The value is null 
        /// or could not be parsed, e.g. format is wrong
        /// </summary>
        ValueIsNullOrEmpty,
        SelectionInvalidNoSuitableElementInValueList,
        RuleNotFulfilled,
        InvalidFormat,
        LessThanMinValue,
        GreaterThanMaxValue,
        MinValueGreaterThanMaxValue,
        BsElementsWriteProtected,
        ExceedsMaxInputLength,
        DrvCmdReservedBitsSet,
        DrvCmdDriveCommandBitsSetNotExclusive,
        DrvCmdBothDirectionBitsTrue,
        DrvCmdTargetPositionGreaterThanMaxValue,
        DrvCmdNumberOfRevolutionsGreaterThanMaxValue,
        DrvCmdUnknownError,
        DrvCmdBit28SetWhileOpenOrClose,
        DrvCmdBit27SetWhileOpenOrClose,
        DrvCmdBit26SetWhileOpenOrClose,
        DrvCmdSetPositionSetWhileOpenOrClose,
        EwcErrorClassGreaterThanMaxValue,
        EwcByte4GreaterThanMaxValueWhileErrorClassDataObject,
        EwcByte4GreaterThanMaxValueWhileErrorClassSystem,
        EwcByte4ExceedsMaxValueWhileErrorClassOtherThanDataObjectOrSystem,
        InvalidCharacters
    }
}
