/*
 * Lists kinds of system error with explicit values from 0 to 5, each with a German Description
 * label for display, such as "Dateisystem" for FileSystem.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Ewc
{
    public enum SystemErrorType
    {
        [Description("UNDEF")]
        Undefined = 0,
        [Description("System")]
        System = 1,
        [Description("Dateisystem")]
        FileSystem = 2,
        [Description("Grafik-Bibliothek")]
        GraphicsLibrary = 3,
        [Description("Laufzeitumgebung")]
        RuntimeEnvironment = 4,
        [Description("Feldbus-Stack")]
        FieldbusStack = 5
    }
}
