namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core
{
    /// <summary>
    /// Type of supported data plots.
    /// </summary>
    public enum PlotType
    {
        /// <summary>
        /// Unlike the older schema enum of the same name, this one adds ConstantLine.
        /// </summary>
        Undefined,
        Numerical,
        Boolean,
        Enumeration,
        ConstantLine
    }
}
