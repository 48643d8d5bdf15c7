/*
 * Lists the splash screen kinds: undefined, WPF, or Windows Forms.
 */
#region Using Directives


#endregion

namespace Alrinia.FX.App.Common.Ui.UserControls.SplashScreen
{
    public enum SplashScreenMode
    {
        Undefined,
        Wpf,
        WindowsForms
    }
}
