namespace Alrinia.Client.Modules.Utils.Common.Logic.Enums
{
    /// <summary>
    /// Number parity, zero, odd, even is used.
    /// </summary>
    public enum NumberParity
    {
        /// <summary>
        /// Undefined is 0 and the default value.
        /// </summary>
        Undefined,
        Zero,
        Odd,
        Even,
    }
}
