namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums
{
    /// <summary>
    /// Status byte the device returns with a read data object value.
    /// </summary>
    public enum ReadStatus
    {
        /// <summary>
        /// No status read yet, or a status byte without a member here.
        /// </summary>
        UNDEF = -1,

        /// <summary>
        /// The value is good and can be trusted.
        /// </summary>
        GOOD = 128
    }
}
