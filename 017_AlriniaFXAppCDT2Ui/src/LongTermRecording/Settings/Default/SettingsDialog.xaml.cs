using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Settings.Default
{
    /// <summary>
    /// Dialog of the long term recording settings, through LongTermRecordingSettingsViewModel.
    /// </summary>
    public partial class SettingsDialog : BaseWindow
    {
        public SettingsDialog()
        {
            InitializeComponent();
        }
    }
}
