namespace Alrinia.FX.App.Common.WPF.Ui.UserControls
{
    /// <summary>
    /// Base of the editors whose input is a text editor (Enter commits through OnKeyDown).
    /// </summary>
    public class TextEditUserControl : BaseUserControl
    {
    }
}
