namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    /// <summary>
    /// Specifies the number of revolutions that may be exceeded before the <c>OperatingTimeInvalid</c> alarm is activated.
    /// </summary>
    public enum TigronMaxTurns
    {
        /// <summary>
        /// The members give the two limits, 500 and 5000 turns; the stored values are 0 and 1, not
        /// the counts.
        /// </summary>
        TigronMaxTurns500,

        TigronMaxTurns5000
    }
}
