/*
 * Edits the Process Data Monitor user settings in a dialog. The constructor copies two directories
 * and two flags from CDT2Settings into properties. Folder-browser commands change the directories,
 * and CheckInput rejects empty or missing directories with an error box. Save writes the values
 * back before the base save runs. Both directory getters replace an empty or missing path with a
 * fallback folder, so the checks and the saved settings see that fallback rather than the stored
 * value.
 */
using System;
using System.IO;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Settings
{
    public class SettingsViewModel : BaseEditorWindowViewModel
    {
        private readonly CDT2Settings _settings;

        private bool _saveRecentlySelectedDir;

        private bool _createAutoLogFile;

        private string _defaultDirectory;

        private string _logFilesDirectory;

        public RelayCommand SelectDefaultDirectoryCommand { get; }

        public RelayCommand SelectLogFilesDirectoryCommand { get; }

        public SettingsViewModel(CDT2Settings settings)
        {
            _settings = settings;
            SelectDefaultDirectoryCommand = new RelayCommand(SelectDefaultDirectory);
            // The log directory command is enabled only while CreateAutoLogFile is true.
            SelectLogFilesDirectoryCommand = new RelayCommand(SelectLogFilesDirectory, () => CreateAutoLogFile);
            // Runs after the commands exist; the setters raise PropertyChanged here as well.
            LoadSettings();
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, showing one message. Because the
        /// getters fall back to other folders, the empty checks fail only if the fallback path is
        /// empty. The existence checks fail only if the fallback folder does not exist.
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

            if (string.IsNullOrEmpty(LogFilesDirectory))
            {
                MessageBoxEx.Show(SoftwareTexts.T_ProcessDataMonitorNeu_NoLogDirectoryIsIndicated_4284,
                    SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            if (!Directory.Exists(LogFilesDirectory))
            {
                MessageBoxEx.Show(SoftwareTexts.T_ProcessDataMonitorNeu_TheIndicatedLogDirectoryDo_4285,
                    SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            return true;
        }

        protected override void Save()
        {
            SaveSettings();
            base.Save();
        }

        private void LoadSettings()
        {
            DefaultDirectory = _settings.UserSettings.ProcessDataMonitorDefaultDirectory;
            LogFilesDirectory = _settings.UserSettings.ProcessDataMonitorLogFilesDirectory;
            SaveRecentlySelectedDir = _settings.UserSettings.ProcessDataMonitorSaveRecentlySelectedDirectory;
            CreateAutoLogFile = _settings.UserSettings.ProcessDataMonitorCreateAutoLogFile;
        }

        public void SaveSettings()
        {
            // Reload runs before the four assignments, so whatever it loads is overwritten only
            // for these four values before Save.
            _settings.Reload();
            // Through the getter fallbacks, a directory that no longer exists is saved as the
            // fallback path rather than the value that was loaded.
            _settings.UserSettings.ProcessDataMonitorDefaultDirectory = DefaultDirectory;
            _settings.UserSettings.ProcessDataMonitorLogFilesDirectory = LogFilesDirectory;
            _settings.UserSettings.ProcessDataMonitorSaveRecentlySelectedDirectory = SaveRecentlySelectedDir;
            _settings.UserSettings.ProcessDataMonitorCreateAutoLogFile = CreateAutoLogFile;
            _settings.Save();
        }

        private void SelectDefaultDirectory()
        {
            var pfad = DefaultDirectory;

            // The browser starts at the current default directory, and the property changes only
            // when the dialog returns true.
            if (FolderBrowserEx.ShowDialog(ref pfad, SoftwareTexts.T_LangzeitaufzeichnungNeu_SelectDefaultDirectory_4092))
            {
                DefaultDirectory = pfad;
            }
        }

        private void SelectLogFilesDirectory()
        {
            // Starts from DefaultDirectory, not the current log directory, so the browser opens at
            // the default folder.
            var pfad = DefaultDirectory;

            if (FolderBrowserEx.ShowDialog(ref pfad, SoftwareTexts.T_ProcessDataMonitorNeu_SelectLogDirectory_4283))
            {
                LogFilesDirectory = pfad;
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

        public bool CreateAutoLogFile
        {
            get => _createAutoLogFile;
            set
            {
                if (value == _createAutoLogFile)
                {
                    return;
                }

                _createAutoLogFile = value;
                RaisePropertyChanged(() => CreateAutoLogFile);
            }
        }

        public string DefaultDirectory
        {
            get
            {
                // A stored path that is empty or no longer exists reads as the user's Personal
                // folder; the field itself keeps the stored value.
                if (string.IsNullOrEmpty(_defaultDirectory) || !Directory.Exists(_defaultDirectory))
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }

                return _defaultDirectory;
            }
            set
            {
                // Compares with the raw field rather than the getter. Assigning the fallback path
                // over a missing stored path therefore stores it and raises a change.
                if (value == _defaultDirectory)
                {
                    return;
                }

                _defaultDirectory = value;
                RaisePropertyChanged(() => DefaultDirectory);
            }
        }

        public string LogFilesDirectory
        {
            get
            {
                // Same fallback rule as DefaultDirectory, but the fallback is
                // SpecialFolders.UserDocumentsPathPDMLog.
                if (string.IsNullOrEmpty(_logFilesDirectory) || !Directory.Exists(_logFilesDirectory))
                {
                    return SpecialFolders.UserDocumentsPathPDMLog;
                }

                return _logFilesDirectory;
            }
            set
            {
                if (value == _logFilesDirectory)
                {
                    return;
                }

                _logFilesDirectory = value;
                RaisePropertyChanged(() => LogFilesDirectory);
            }
        }
    }
}
