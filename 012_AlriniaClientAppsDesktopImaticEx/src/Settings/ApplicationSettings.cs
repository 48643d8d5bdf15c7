/*
 * Connects the application's settings to the rest of the desktop app at startup and keeps the two
 * in step while it runs. InitSettings first reads the per-user configuration file to check it. It
 * then passes the chosen setting types and the stored user settings to SettingsManager and
 * subscribes to its change stream, so language, baud rate, recent-connection limit, view scale,
 * expert mode, grid column widths and logging follow each change. Changes also flow back:
 * view-scale changes and throttled grid column resizes are saved through UpdateAndSaveSetting. The
 * class also loads recent connections from XML, gives settings their additional-button actions
 * once initialization finishes, and watches the expert-mode and filename-scheme settings through
 * PropertyChanged handlers, which Dispose removes again.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.DataDefinition.FX.View.Menu.Models;
using Alrinia.Client.Modules.DataDefinition.FX.View.Menu.UserControls;
using Alrinia.Client.Modules.DeviceConnection.FX.View.RecentConnections;
using Alrinia.Client.Modules.DeviceConnection.FX.View.Serial;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Client.Modules.Utils.Common.Logic.Logger;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Definitions;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Settings;
using DevExpress.Xpf.Grid;
using ReactiveUI;
using WPFFolderBrowser;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Settings
{
    /// <summary>
    /// Owns two Rx subscriptions and two PropertyChanged handlers, all created by InitSettings and
    /// released by Dispose.
    /// </summary>
    internal class ApplicationSettings : IDisposable
    {
        private IDisposable _settingsChangedSubscription = null;
        private IDisposable _gridSizeChangedSubscription;

        #region Expert mode / imatic parameter filename

        /// <summary>
        /// Last accepted expert-mode value; CheckExpertModeSetting compares against it so only a
        /// false-to-true change asks for confirmation.
        /// </summary>
        private static bool _oldExpertModeSetting;
        private BooleanUiSetting _expertModeSetting;
        /// <summary>
        /// Template captured in InitSettings when the stored scheme is User, and written back into
        /// the template setting whenever the scheme is switched to User again.
        /// </summary>
        private static string _parameterFilenameTemplate;

        private TextUiSetting _parameterFileNameTemplateSetting;
        private EnumUiSetting _parameterFileNameSchemeSetting;

        #endregion

        /// <summary>
        /// Returns false only when the settings file is locked by another process, and true
        /// otherwise. It throws InvalidOperationException when the RecentConnections,
        /// ParameterFilenameTemplat or filename-scheme setting cannot be found.
        /// </summary>
        public bool InitSettings()
        {
            var applicationSettingDefinitions = SettingsDefinitionFactory.Create(new List<SettingType>
            {
                SettingType.RoamingDataDir,
                SettingType.DataDir,
                SettingType.ExternalProgramsDir,
                SettingType.SshKeyDir,
                SettingType.ViewSize,
                SettingType.LanguageSelection,
                SettingType.ReportExportWebSite,
                SettingType.Logging,
                SettingType.LogLevel,
                // The settings window shows the application and communication log as its two
                // dedicated toggles, so both settings must exist.
                SettingType.LogCommunication,
                SettingType.UpdateCheckEnabled,
                SettingType.BaudRateSelection,
                SettingType.RecentConnections,
                SettingType.ReportExportPort,
                SettingType.IsExpertModeSetting,
                SettingType.IsExpertModeSettingParameterFilenameScheme,
                SettingType.ParameterFilenameTemplat,
                SettingType.WindowSizeProperties,
                SettingType.GridSizeProperties,
                SettingType.ReportExportServer
            });

            try
            {
                // Opening the per-user configuration forces the settings file to be read now, so a
                // locked or malformed file shows up here as ConfigurationErrorsException before
                // SettingsManager reads Properties.Settings.Default.
                _ = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal);
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                //file-in-use
                if (ex.InnerException is IOException ioException && (ioException.HResult & 0xFFFF) == 32)
                {
                    AppHelper.ShowStartupMessageInSeparateThread(SoftwareTexts.T_ApplicationCouldNotBeStartedSettingsFileIsBlockedByAnotherProcess.
                        Replace("$FILENAME$", ex.Filename) + "\n" +
                                                          SoftwareTexts.T_ErrorDetails + "\n" + ioException.Message);

                    return false;
                }

                //wrong_settings_file_stored
                if (ex.InnerException is System.Xml.XmlException)
                {
                    var text = SoftwareTexts.T_SettingsFileIsCorruptAndWillBeDeleted.Replace("$FILENAME$", ex.Filename)
                               + "\n" + SoftwareTexts.T_ErrorDetails + "\n" + ex.Message;

                    // The corrupt file is deleted through the callback handed over with the
                    // message, and startup goes on instead of returning false.
                    AppHelper.ShowStartupMessageInSeparateThread(text, () => File.Delete(ex.Filename));
                }
            }


            // A missing stored value falls back to an empty UserSettings, so Init always receives
            // a source object.
            var sourceUserSettings = Properties.Settings.Default.UserSettings ?? new UserSettings();

            // The handler is attached before Init so it also runs if the event is raised from
            // inside Init.
            SettingsManager.Instance.SettingsInitialized += OnSettingsInitialized;

            SettingsManager.Instance.Init(applicationSettingDefinitions,
                new UiSettingsFactory(), Properties.Settings.Default,
                sourceUserSettings);

            // Each emission is a batch of changed settings. Every type is looked up with
            // SingleOrDefault and applied only when it is present with the expected setting class,
            // so a batch that holds the same type twice makes SingleOrDefault throw.
            _settingsChangedSubscription = SettingsManager.Instance.SettingsChangedSubject
                .GetSubject("InitSettings")
                .Do(x =>
                {
                    if (x.SingleOrDefault(y => y.SettingType == SettingType.LanguageSelection) is EnumUiSetting languageSetting)
                    {
                        // A stored number that is not a LanguageType member falls back to English
                        // in GetLanguageType.
                        LocalizationService.Instance.SetLanguage(GetLanguageType(languageSetting.Value.Value));
                    }

                    if (x.SingleOrDefault(y => y.SettingType == SettingType.BaudRateSelection) is EnumUiSetting baudRateSetting)
                    {
                        SerialPortConnectionViewModel.DefaultBaudRate = baudRateSetting.Value.Value;
                    }

                    if (x.SingleOrDefault(y => y.SettingType == SettingType.RecentConnections) is IntegerUiSetting recentConnectionSetting)
                    {
                        RecentConnectionService.Instance.UpdateLimitRecentConnections((uint)recentConnectionSetting.Value);
                    }
                    
                    if (x.SingleOrDefault(y => y.SettingType == SettingType.ViewSize) is EnumUiSetting viewSizeSetting)
                    {
                        var viewSize = viewSizeSetting.Value.Value;
                        // The setting stores a percentage, so a stored value of 125 gives a
                        // ViewScale of 1.25.
                        ApplicationWideSettings.Instance.ViewScale = viewSize / 100.0;
                    }

                    if (x.SingleOrDefault(y => y.SettingType == SettingType.IsExpertModeSetting) is BooleanUiSetting expertModeSetting)
                    {
                        ImaticExplorerApplicationEdition.IsExpertMode = expertModeSetting.Value;
                    }

                    if (x.SingleOrDefault(y => y.SettingType == SettingType.GridSizeProperties) is KeyDoubleValueListUiSetting gridSizeProperties)
                    {
                        UpdateColumnSizes(gridSizeProperties);
                    }

                    // Logging and LogLevel are handled together because the log level that takes
                    // effect depends on both; UpdateLogSettings rereads both from SettingsManager.
                    if (x.Any(s => s.SettingType == SettingType.Logging || s.SettingType == SettingType.LogLevel))
                    {
                        UpdateLogSettings();
                    }
                })
                .Subscribe();

            ApplicationWideSettings.Instance.ScaleChanged += (_, __) =>
            {
                // Turns the scale back into a percentage: 1.25 gives 125, and a midpoint such as
                // 1.125 gives 112.5, which rounds away from zero to 113.
                int viewSize = (int)Math.Round(ApplicationWideSettings.Instance.ViewScale * 100, 0, MidpointRounding.AwayFromZero);
                // The invariant culture keeps the saved string free of locale-specific formatting.
                _ = SettingsManager.Instance.UpdateAndSaveSetting(SettingType.ViewSize, viewSize.ToString(CultureInfo.InvariantCulture));
            };

            // Saved widths are applied when a grid loads, and later resizes come back through the
            // observable below.
            ContentGridUserControl.DataObjectGridLoaded += ContentGridUserControlOnDataObjectGridLoaded;
            // The subscriber is scheduled on MainThreadHelper.MainThreadScheduler, so
            // UpdateGridSizeSetting runs on the main thread after the 300 ms quiet period.
            _gridSizeChangedSubscription = Observable.FromEventPattern<ContentGridUserControl.ColumnSizeEventHandler, ColumnSize>(
                    h => ContentGridUserControl.DataObjectGridColumnSizeChanged += h,
                    h => ContentGridUserControl.DataObjectGridColumnSizeChanged -= h)
                .Select(x => x)
                //output with delay of 300 ms after last ColumnSizeChangedEvent was fired
                .Throttle(TimeSpan.FromMilliseconds(300))
                .DistinctUntilChanged()
                .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Subscribe(UpdateGridSizeSetting);

            //Init recent connections
            var recentConnections = new List<RecentConnection>();

            // If the file is missing or cannot be deserialized, the service starts with an empty
            // list, because deserialization errors are ignored.
            if (File.Exists(SpecialFolders.RoamingRecentConnectionsFilePath))
            {
                try
                {
                    recentConnections = XmlFileSerializer.DeserializeFile<List<RecentConnection>>(SpecialFolders.RoamingRecentConnectionsFilePath);
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            // Single throws if RecentConnections is absent or appears twice; if it is not an
            // IntegerUiSetting, the explicit InvalidOperationException is thrown instead.
            var recentConnectionSettingCount = SettingsManager.Instance.Settings.Single(y => y.SettingType == SettingType.RecentConnections) is IntegerUiSetting recentConnectionSettingTemp
                ? (uint)recentConnectionSettingTemp.Value : throw new InvalidOperationException($"Settingtype not found: {SettingType.RecentConnections}");

            // The service receives SaveRecentConnectionsCallback so it can write its list back to
            // the same roaming file.
            RecentConnectionService.Instance.Init(recentConnections, SaveRecentConnectionsCallback, recentConnectionSettingCount);

            //Expert Mode Setting
            _expertModeSetting = SettingsManager.Instance.GetSetting(SettingType.IsExpertModeSetting) as BooleanUiSetting;

            // The expert-mode setting may be absent and is then not watched, whereas the two
            // filename settings below throw when absent.
            if (_expertModeSetting != null)
            {
                _expertModeSetting.PropertyChanged += ExpertModeSettingOnPropertyChanged;
                _oldExpertModeSetting = _expertModeSetting.Value;
            }
            
            //Imatic Parameter filename settings
            _parameterFileNameTemplateSetting = SettingsManager.Instance.GetSetting(SettingType.ParameterFilenameTemplat) as TextUiSetting ?? throw new
                   InvalidOperationException($"Settingtype not found: {SettingType.ParameterFilenameTemplat}");

            _parameterFileNameSchemeSetting = SettingsManager.Instance.GetSetting(SettingType.IsExpertModeSettingParameterFilenameScheme) as EnumUiSetting ?? throw new
                  InvalidOperationException($"Settingtype not found: {SettingType.IsExpertModeSettingParameterFilenameScheme}");

            _parameterFileNameSchemeSetting.PropertyChanged += ParameterFileNameSchemeSettingOnPropertyChanged;

            // The current template is kept only when the stored scheme is User, because the fixed
            // schemes overwrite the template setting in
            // ParameterFileNameSchemeSettingOnPropertyChanged.
            if (_parameterFileNameSchemeSetting.Value.Tag is ParameterFilenameScheme pf &&
                pf == ParameterFilenameScheme.User)
            {
                _parameterFilenameTemplate = _parameterFileNameTemplateSetting?.Value;
            }

            return true;
        }

        /// <summary>
        /// Sets each column whose Tag, as a string, matches a stored key to the stored width.
        /// Columns without a Tag, without a stored entry or with a NaN width keep their current
        /// width, and duplicate keys make SingleOrDefault throw.
        /// </summary>
        private void ContentGridUserControlOnDataObjectGridLoaded(object sender, GridControl e)
        {
            var columnSizeSetting = SettingsManager.Instance.GetSetting(SettingType.GridSizeProperties) as KeyDoubleValueListUiSetting;

            if (columnSizeSetting != null && columnSizeSetting.Value != null)
            {
                foreach (var col in e.Columns)
                {
                    if (col.Tag != null)
                    {
                        var kvSetting = columnSizeSetting.Value.SingleOrDefault(x => x.Key == col.Tag.ToString());

                        if (kvSetting != null && !double.IsNaN(kvSetting.Value))
                        {
                            col.Width = new GridColumnWidth(kvSetting.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a fresh setting holding a copy of every stored pair instead of changing the live
        /// list, then updates or adds the resized column and saves the whole list as a string.
        /// Example: stored {A: 80} and an event for column B with width 120 saves {A: 80, B: 120}.
        /// </summary>
        private void UpdateGridSizeSetting(System.Reactive.EventPattern<ColumnSize> e)
        {
            var columnSizeSetting = SettingsManager.Instance.GetSetting(SettingType.GridSizeProperties) as KeyDoubleValueListUiSetting;

            if (e.EventArgs == null)
            {
                throw new InvalidOperationException("EventArgs null");
            }

            if (columnSizeSetting != null && e.EventArgs != null)
            {
                var applicationSettingDefinition = columnSizeSetting.SettingDefinition as KeyDoubleValueListApplicationSettingDefinition;

                // A NaN width, a setting whose definition is not a
                // KeyDoubleValueListApplicationSettingDefinition, or a null stored list leaves the
                // setting unchanged.
                if (applicationSettingDefinition != null && !double.IsNaN(e.EventArgs.Width) && columnSizeSetting.Value != null)
                {
                    var updatedSetting = new KeyDoubleValueListUiSetting(applicationSettingDefinition) { Value = new KeyDoubleValueSettingList() };
                    foreach (var kv in columnSizeSetting.Value)
                    {
                        updatedSetting.Value.Add(new KeyDoubleValueSetting(kv.Key, kv.Value));
                    }

                    var kvSetting = updatedSetting.Value.SingleOrDefault(x => x.Key == e.EventArgs.ColumnId);

                    if (kvSetting != null)
                    {
                        kvSetting.Value = e.EventArgs.Width;
                    }
                    else
                    {
                        updatedSetting.Value.Add(new KeyDoubleValueSetting(e.EventArgs.ColumnId, e.EventArgs.Width));
                    }

                    _ = SettingsManager.Instance.UpdateAndSaveSetting(SettingType.GridSizeProperties, updatedSetting.GetValueAsString());
                }
            }
        }

        /// <summary>
        /// Attaches actions to settings that show an additional button: a folder picker for
        /// DataDir, a reset of recent connections, and a reset to default for grid column widths.
        /// </summary>
        private void OnSettingsInitialized(object sender, EventArgs e)
        {
            foreach (var uiSetting in SettingsManager.Instance.Settings.Where(x => x.ShowAdditionalButton))
            {
                if (uiSetting.SettingType == SettingType.DataDir)
                {
                    if (uiSetting is TextUiSetting textUiSetting)
                    {
                        uiSetting.AdditionalButtonAction =
                            () =>
                            {
                                var dialog = new WPFFolderBrowserDialog(SoftwareTexts.T_ApplicationOptionsWindow_SelectDirectory);

                                // The dialog starts in the current folder only when that folder
                                // still exists.
                                if (!string.IsNullOrEmpty(textUiSetting.Value) && Directory.Exists(textUiSetting.Value))
                                {
                                    dialog.FileName = textUiSetting.Value;
                                }

                                // Single throws unless exactly one window is active when the
                                // button is pressed.
                                var activeWindow = Application.Current.Windows.OfType<Window>().Single(x => x.IsActive);

                                if (dialog.ShowDialog(activeWindow) == true)
                                {
                                    // The path is taken only when the dialog returns true, so
                                    // cancelling keeps the old value.
                                    textUiSetting.Value = dialog.FileName;
                                }
                            };
                    }
                }

                if (uiSetting.SettingType == SettingType.RecentConnections)
                {
                    uiSetting.AdditionalButtonAction = () =>
                    {
                        RecentConnectionService.Instance.Reset();
                    };
                }

                if (uiSetting.SettingType == SettingType.GridSizeProperties)
                {
                    uiSetting.AdditionalButtonAction = () =>
                    {
                        if (uiSetting is KeyDoubleValueListUiSetting columnSizesSetting)
                        {
                            columnSizesSetting.ResetToDefault();
                        }
                    };
                }
            }
        }


        /// <summary>
        /// Turns the stored key and width pairs into a ColumnSizes message and broadcasts it
        /// through ContentGridUserControl so grids can apply the new widths.
        /// </summary>
        private static void UpdateColumnSizes(KeyDoubleValueListUiSetting columnSizesSetting)
        {
            List<ColumnSize> columnSizes = columnSizesSetting.Value.Select(kv => new ColumnSize() { ColumnId = kv.Key, Width = kv.Value }).ToList();
            ContentGridUserControl.InvokeDataObjectGridColumnSizeSettingsChanged(new ColumnSizes() { ColumnSizeList = columnSizes });
        }

        /// <summary>
        /// With logging on, logging is resumed and the level becomes Debug when the LogLevel
        /// boolean is true and Info otherwise. With logging off, logging is only suspended and the
        /// level is left as it is. If either setting is not a BooleanUiSetting, nothing changes.
        /// </summary>
        private void UpdateLogSettings()
        {
            var logSetting = SettingsManager.Instance.Settings.Single(x => x.SettingType == SettingType.Logging);
            var logLevelSetting = SettingsManager.Instance.Settings.Single(x => x.SettingType == SettingType.LogLevel);

            if (logSetting is BooleanUiSetting logSettingReg)
            {
                if (logLevelSetting is BooleanUiSetting isDebugActiveSettingReg)
                {
                    if (logSettingReg.Value)
                    {
                        Log.Resume();
                        Log.UpdateLogLevel(isDebugActiveSettingReg.Value ? LogLevel.Debug : LogLevel.Info);
                    }
                    else
                    {
                        Log.Suspend();
                    }
                }
            }
        }

        /// <summary>
        /// Serializes on a thread-pool thread and reports any exception as false rather than
        /// passing it on to the service.
        /// </summary>
        private async Task<bool> SaveRecentConnectionsCallback(List<RecentConnection> recentConnections)
        {
            try
            {
                await Task.Run(() => XmlFileSerializer.SerializeToFile(recentConnections, SpecialFolders.RoamingRecentConnectionsFilePath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Any number that is not a LanguageType member, for example one read from an old or edited
        /// settings file, maps to English.
        /// </summary>
        private LanguageType GetLanguageType(int settingsValue)
        {
            if (Enum.IsDefined(typeof(LanguageType), settingsValue))
            {
                return (LanguageType)settingsValue;
            }

            return LanguageType.English;
        }


        #region expert mode / imatic parameter filenames

        private void ExpertModeSettingOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_expertModeSetting.Value))
            {
                CheckExpertModeSetting();
            }
        }

        /// <summary>
        /// Only a false-to-true change shows the question. Any answer but Yes sets Value back to
        /// false, which raises PropertyChanged again. On that nested call the value is false, so no
        /// question is shown and _oldExpertModeSetting becomes false. It returns false only when
        /// the user declined.
        /// </summary>
        private bool CheckExpertModeSetting()
        {
            if (_expertModeSetting?.Value == true && _oldExpertModeSetting == false)
            {
                if (MessageBoxEx.ShowQuestion(Application.Current.MainWindow,
                    SoftwareTexts.T_ApplicationOptionsWindow_ExpertModeSecurityQuestion.Replace("$NEWLINE$", "\n"),
                    SoftwareTexts.AppHintTitle, MessageBoxResult.No, MessageBoxImage.Exclamation,
                    MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    _expertModeSetting.Value = false;
                    return false;
                }
            }

            _oldExpertModeSetting = _expertModeSetting?.Value ?? false;

            return true;
        }

        /// <summary>
        /// The two fixed schemes overwrite the template setting with their own pattern. User writes
        /// back the template remembered in InitSettings. A null scheme value or any other tag
        /// leaves the template unchanged.
        /// </summary>
        private void ParameterFileNameSchemeSettingOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_parameterFileNameSchemeSetting.Value))
            {
                if (_parameterFileNameSchemeSetting?.Value == null)
                {
                    return;
                }

                if (_parameterFileNameSchemeSetting.Value.Tag is ParameterFilenameScheme pf1 &&
                    pf1 == ParameterFilenameScheme.TagKksSerNoCommDateTime)
                {
                    _parameterFileNameTemplateSetting.Value = "[TAGKKS]_[SERIAL]_[COMM]_[yyyy]-[MM]-[dd]_[HH]-[mm]";
                }

                if (_parameterFileNameSchemeSetting.Value.Tag is ParameterFilenameScheme pf2 &&
                    pf2 == ParameterFilenameScheme.SerNoTravelCommDateTime)
                {
                    _parameterFileNameTemplateSetting.Value = "[SERIAL]_[TRAVELCOMM]_[yyyy]-[MM]-[dd]_[HH]-[mm]";
                }

                if (_parameterFileNameSchemeSetting.Value.Tag is ParameterFilenameScheme pf3 &&
                    pf3 == ParameterFilenameScheme.User)
                {
                    // _parameterFilenameTemplate is set only in InitSettings, so this writes back
                    // whatever was captured there and stays null if the scheme was not User at
                    // startup.
                    _parameterFileNameTemplateSetting.Value = _parameterFilenameTemplate;
                }
            }
        }

        /// <summary>
        /// The null checks let this run even when InitSettings never ran or stopped early. Removing
        /// the handlers stops the setting objects from calling into this instance after disposal.
        /// </summary>
        public void Dispose()
        {
            _settingsChangedSubscription?.Dispose();
            _gridSizeChangedSubscription?.Dispose();

            if (_expertModeSetting != null)
            {
                _expertModeSetting.PropertyChanged -= ExpertModeSettingOnPropertyChanged;
            }

            if (_parameterFileNameSchemeSetting != null)
            {
                _parameterFileNameSchemeSetting.PropertyChanged -= ParameterFileNameSchemeSettingOnPropertyChanged;
            }
        }

        #endregion
    }
}
