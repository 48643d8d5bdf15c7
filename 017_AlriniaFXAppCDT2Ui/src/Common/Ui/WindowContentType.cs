namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    /// <summary>
    /// Kind of content a <see cref="CDT2WindowBase"/> shows.
    /// </summary>
    public enum WindowContentType
    {
        Default
    }
}
