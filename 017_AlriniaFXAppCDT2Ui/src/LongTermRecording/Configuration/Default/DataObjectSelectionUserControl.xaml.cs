namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Configuration.Default;

public partial class DataObjectSelectionUserControl
{
    /// <summary>
    /// Control for picking data objects for recording.
    /// </summary>
    public DataObjectSelectionUserControl()
    {
        this.InitializeComponent();
    }
}
