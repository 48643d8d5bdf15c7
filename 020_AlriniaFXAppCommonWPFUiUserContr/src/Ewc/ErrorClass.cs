/*
 * Lists error classes with fixed numeric values from 0 to 5, each with a short German Description
 * label; Undefined shows "UNDEF".
 */
using System.ComponentModel;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Ewc
{
    public enum ErrorClass
    {
        [Description("UNDEF")]
        Undefined = 0,
        [Description("Datenobjekt")]
        DataObject = 1,
        [Description("Baugruppe")]
        Module = 2,
        [Description("Datei")]
        File = 3,
        [Description("Regel")]
        Rule = 4,
        [Description("System")]
        System = 5
    }
}
