using System.ComponentModel;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.DrvCmd
{
    /// <summary>
    /// Unit of the set-point. The tooltip supports only Percent and Degreee and is left unset
    /// on Undefined.
    /// </summary>
    public enum SetPointType
    {
        [Description("Undefined")]
        Undefined,
        [Description("Prozent")]
        Percent,
        [Description("Grad")]
        Degreee
    }
}
