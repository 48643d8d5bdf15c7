/*
 * Settings for a default directory and whether to remember the last directory chosen.
 */
namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Settings
{
    public interface ILongTermRecordingSettings
    {
        string DefaultDirectory { get; set; }
        bool SaveRecentlySelectedDir { get; set; }
    }
}
