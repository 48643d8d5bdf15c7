namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    /// <summary>
    /// Indicates which version of <c>Multiturn Wear Grid</c> is installed.
    /// </summary>
    public enum MwgVersion
    {
        /// <summary>
        /// No <c>Multiturn Wear Grid</c> is installed.
        /// </summary>
        NotAvailable,
        /// <summary>
        /// <c>Multiturn Wear Grid</c> of version 1.x is installed.
        /// </summary>
        SysMwg1x,
        /// <summary>
        /// <c>Multiturn Wear Grid</c> of version 2.x is installed.
        /// </summary>
        LlmMwg2x,
    }
}
