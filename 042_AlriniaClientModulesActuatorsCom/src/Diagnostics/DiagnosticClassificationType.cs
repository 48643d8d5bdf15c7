namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Diagnostics
{
    /// <summary>
    /// Which diagnosis scheme the device reports (parameter "diagnosis selection"). The device
    /// values follow the parameter's value list; Undefined stands for a missing value.
    /// </summary>
    public enum DiagnosticClassificationType
    {
        Undefined = -1,
        ALRINIA = 0,
        Namur = 1,
        SIL = 2,
        Customer = 3
    }
}
