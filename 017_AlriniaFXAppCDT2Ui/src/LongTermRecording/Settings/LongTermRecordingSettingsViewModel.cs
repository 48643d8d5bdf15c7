using System.IO;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Settings
{
    /// <summary>
    /// Editor view model for the long term recording settings. Values are copied from the user
    /// settings when it is built and written back only on save.
    /// </summary>
    public class LongTermRecordingSettingsViewModel : BaseEditorWindowViewModel, ILongTermRecordingSettings
    {
        private readonly CDT2Settings _settings;

        private string _defaultDirectory;

        private bool _saveRecentlySelectedDir;

        public RelayCommand SelectDefaultDirectoryCommand { get; }

        public LongTermRecordingSettingsViewModel(CDT2Settings settings)
        {
            _settings = settings;
            SelectDefaultDirectoryCommand = new RelayCommand(SelectDefaultDirectory);
            LoadSettings();
        }

        public string DefaultDirectory
        {
            get => _defaultDirectory;
            set
            {
                if (value == _defaultDirectory)
                {
                    return;
                }

                _defaultDirectory = value;
                RaisePropertyChanged(() => DefaultDirectory);
            }
        }

        public bool SaveRecentlySelectedDir
        {
            get => _saveRecentlySelectedDir;
            set
            {
                if (value == _saveRecentlySelectedDir)
                {
                    return;
                }

                _saveRecentlySelectedDir = value;
                RaisePropertyChanged(() => SaveRecentlySelectedDir);
            }
        }

        /// <summary>
        /// The default directory must be given and must exist.
        /// </summary>
        protected override bool CheckInput()
        {
            if (string.IsNullOrEmpty(DefaultDirectory))
            {
                MessageBoxEx.Show(SoftwareTexts.T_LangzeitaufzeichnungNeu_NoDefaultDirectorySpecif_4171,
                    SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            if (!Directory.Exists(DefaultDirectory))
            {
                MessageBoxEx.Show(SoftwareTexts.T_LangzeitaufzeichnungNeu_SpecifiedDefaultDirector_4172,
                    SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The settings are persisted before the base save closes the dialog.
        /// </summary>
        protected override void Save()
        {
            SaveSettings();
            base.Save();
        }

        private void LoadSettings()
        {
            DefaultDirectory = _settings.UserSettings.LongTermRecordingDefaultDirectory;
            SaveRecentlySelectedDir = _settings.UserSettings.LongTermRecordingSaveRecentlySelectedDirectory;
        }

        private void SaveSettings()
        {
            // Reload first, so user settings changed elsewhere since loading are not overwritten
            // by stale copies. Only the two recording fields are replaced.
            _settings.Reload();
            _settings.UserSettings.LongTermRecordingDefaultDirectory = DefaultDirectory;
            _settings.UserSettings.LongTermRecordingSaveRecentlySelectedDirectory = SaveRecentlySelectedDir;
            _settings.Save();
        }

        private void SelectDefaultDirectory()
        {
            var path = DefaultDirectory;

            if (FolderBrowserEx.ShowDialog(ref path, SoftwareTexts.T_LangzeitaufzeichnungNeu_SelectDefaultDirectory_4092))
            {
                DefaultDirectory = path;
            }
        }
    }
}
