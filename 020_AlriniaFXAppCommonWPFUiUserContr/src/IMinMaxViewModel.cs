/*
 * Lets a view read and set a model's lower and upper bounds as decimals.
 */
#region Using Directives

using GalaSoft.MvvmLight;
#endregion

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls
{
    public interface IMinMaxViewModel
    {
        decimal Minimum { get; set; }
        decimal Maximum { get; set; }
    }
}
