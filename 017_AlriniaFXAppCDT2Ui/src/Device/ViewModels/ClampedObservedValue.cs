namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    /// <summary>
    /// The value a busy display with text box input asks for, kept between its minimum and
    /// maximum.
    /// </summary>
    public class ClampedObservedValue
    {
    }
}
