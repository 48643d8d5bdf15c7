namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
    public enum ModbusSearchMode
    {
        Undefined,
        /// <summary>
        /// Complete scans 247 addresses, the default for the round control mode.
        /// </summary>
        Complete,       // 247 addresses scannen (Standard bei Rundsteuerung)
        /// <summary>
        /// Specific scans a start-to-end address range that the user sets; it is the default for
        /// A1.
        /// </summary>
        Specific,       // Festlegbarer Start- und Endbereich der anseitigen Adressen (Standard bei A1)
        /// <summary>
        /// Mask leaves the address unchanged, for example for a parallel start of several actuators
        /// addressed by one plant.
        /// </summary>
        Mask            // Q Adresse bleibt unveraendert. Wird z.B. fuer Parallellstart fuer mehrere von einer Anlage angesprochene Stellantriebe verwendet
    }
}
