namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main
{
    /// <summary>
    /// Defines the resulting plot type of a single event interval
    /// </summary>
    public enum PlotTypes
    {
        /// <summary>
        /// Undefined is 0, the default of an unset field, so a plot type that was never assigned
        /// reads as Undefined.
        /// </summary>
        Undefined,
        Enum,
        Bool,
        SetPoint,
        Numeric,
        /// <summary>
        /// Parameter is pinned to 34 and the members after it follow on from there, so inserting a
        /// member above it shifts none of the later values.
        /// </summary>
        Parameter = 34,
        Unlocks,
        System,
        Simulation,        
        /// <summary>
        /// LastEvent is fixed at 65535, the largest value a 16-bit unsigned field can hold.
        /// </summary>
        LastEvent = 65535
    }
}
