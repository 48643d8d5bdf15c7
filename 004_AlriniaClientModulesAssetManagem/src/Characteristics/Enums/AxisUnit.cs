namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums
{
    /// <summary>
    /// Units a chart axis can be shown in; None is a plain count or raw value.
    /// </summary>
    public enum AxisUnit
    {
        None,
        Percent,
        Nm,
        PoundForceFeet,
        Celsius,
        Fahrenheit,
        Seconds,
        Minutes,
        Rpm,
        g
    }
}
