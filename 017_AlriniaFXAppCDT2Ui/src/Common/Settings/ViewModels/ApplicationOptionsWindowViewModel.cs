/*
 * Backs the application options dialog. The constructor fills the choice lists and then copies the
 * stored user settings, taken from the shared ViewModelLocator.Instance.Settings object, into
 * bindable properties. When the dialog closes with OK, every property is written back, the
 * settings are saved, and the values that take effect at once are pushed out: scale, object IDs,
 * language and verbose I/O logging. Reset swaps in default user settings and reloads the
 * properties from them. Two commands handle the log files: one zips them and hands them to the
 * default mail program, the other opens their folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Language;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Client.Modules.Logger.Common.Logic;
using DevExpress.Xpf.Core;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.FX.App.Common.Ui.Settings;
using Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.FX.Logic.Email;
using LogFilesService = Alrinia.FX.App.CDT2.Ui.Common.Services.LogFilesService;

namespace Alrinia.FX.App.CDT2.Ui.Common.Settings.ViewModels
{
    /// <summary>
    /// View model for the options window; its properties stay detached from the stored settings
    /// until CloseOK succeeds, so editing and then cancelling leaves the settings object untouched.
    /// </summary>
    public class ApplicationOptionsWindowViewModel : BaseWindowViewModel
    {
        #region Private fields

        // ReSharper disable PossibleNullReferenceException

        // ReSharper disable InheritdocConsiderUsage

        private ConnectionType _selectedConnectionType;

        /// <summary>
        /// Holds a factor such as 1.25, which the Scales list shows as "125 %"; it is copied
        /// straight to and from UserSettings.FontScale.
        /// </summary>
        private double _selectedScale;

        private bool _autoLogin;

        private System.Globalization.CultureInfo _selectedCulture;

        /// <summary>
        /// True while the selected culture's name differs from the language stored in the user
        /// settings; only the SelectedCulture setter updates it.
        /// </summary>
        private bool _cultureChanged;

        private ProductType _selectedProductType;

        private bool _askForManualDataDefinitions;

        private bool _showObjectIds;

        private bool _autoReadConfiguration;

        private bool _deactivateKeepAlive;

        private bool _showConsistencyCheckPopup;

        private bool _showDatadefSelectionAfterLoadingFromServer;

        private bool _showDeviceLoginPopup;

        private string _modbusDefaultSearchMask;

        /// <summary>
        /// A byte, so both Modbus addresses are limited to 0–255; no ordering between start and end
        /// is enforced here.
        /// </summary>
        private byte _modbusStartAddress;

        private byte _modbusEndAddress;

        private bool _checkForUpdates;

        bool _logCommunication;

        bool _showCommunicationLog;

        bool _logCompleteCommunication;

        bool _expertMode;

        #endregion Private fields

        // ReSharper restore PossibleNullReferenceException
        // ReSharper restore InheritdocConsiderUsage

        #region Ctor

        public ApplicationOptionsWindowViewModel(PermissionService permissionService)
        {
            // Kept only so the view can reach it through the PermissionService property.
            PermissionService = permissionService;

            ResetSettingsCommand = new RelayCommand(ResetSettings);

            SendLogfilesCommand = new RelayCommand(SendLogfiles);

            OpenLogFilesFolderCommand = new RelayCommand(OpenLogFilesFolder);

            // The connection type choices come from ConnectionTypesFactory, and the selection is
            // bound by value through SelectedConnectionType.
            ConnectionTypes = new ObservableCollectionEx<TranslatableValueDisplayItem<ConnectionType>>(ConnectionTypesFactory.Create());
            // Fixed scale steps: 50 %, then 75 % to 175 % in 5 % steps, then 200 %. A stored
            // FontScale outside this list, for example 1.8, still loads into SelectedScale but
            // matches no entry.
            Scales = new ObservableCollectionEx<ValueDisplayItem<double>>
            {
                new ValueDisplayItem<double>(0.5, "50 %"),
                new ValueDisplayItem<double>(0.75, "75 %"),
                new ValueDisplayItem<double>(0.8, "80 %"),
                new ValueDisplayItem<double>(0.85, "85 %"),
                new ValueDisplayItem<double>(0.9, "90 %"),
                new ValueDisplayItem<double>(0.95, "95 %"),
                new ValueDisplayItem<double>(1.0, "100 %"),
                new ValueDisplayItem<double>(1.05, "105 %"),
                new ValueDisplayItem<double>(1.10, "110 %"),
                new ValueDisplayItem<double>(1.15, "115 %"),
                new ValueDisplayItem<double>(1.20, "120 %"),
                new ValueDisplayItem<double>(1.25, "125 %"),
                new ValueDisplayItem<double>(1.30, "130 %"),
                new ValueDisplayItem<double>(1.35, "135 %"),
                new ValueDisplayItem<double>(1.40, "140 %"),
                new ValueDisplayItem<double>(1.45, "145 %"),
                new ValueDisplayItem<double>(1.50, "150 %"),
                new ValueDisplayItem<double>(1.55, "155 %"),
                new ValueDisplayItem<double>(1.60, "160 %"),
                new ValueDisplayItem<double>(1.65, "165 %"),
                new ValueDisplayItem<double>(1.70, "170 %"),
                new ValueDisplayItem<double>(1.75, "175 %"),
                new ValueDisplayItem<double>(2.00, "200 %"),
            };
            // Must be filled before LoadSettings runs, because LoadSettings looks up the stored
            // language among these cultures.
            AvailableUiCultures = new ObservableCollectionEx<ValueDisplayItem<CultureInfoMetadata>>(UiCulturesFactory.Create());
            // Device choices come from the factory, which is told whether this is a release build;
            // ProductType.GBD is always filtered out.
            DeviceTypes = new ObservableCollectionEx<ValueDisplayItem<ProductType>>(
                ProductVariantsFactory.CreateRenlanixs(ApplicationInfo.IsReleaseVersion)
                .Where(x => x.Value != ProductType.GBD));

            // In the designer the lists are filled but no settings are read, so every selection
            // keeps its default value.
            if (IsInDesignMode)
            {
                return;
            }

            // Runs last, once AvailableUiCultures exists.
            LoadSettings();
        }

        #endregion Ctor

        #region Properties

        /// <summary>
        /// Gets <see cref="PermissionService"/>.
        /// </summary>
        public PermissionService PermissionService { get; }

        public RelayCommand ResetSettingsCommand { get; }
        public RelayCommand SendLogfilesCommand { get; }
        public RelayCommand OpenLogFilesFolderCommand { get; }

        public ObservableCollectionEx<TranslatableValueDisplayItem<ConnectionType>> ConnectionTypes { get; }

        public ObservableCollectionEx<ValueDisplayItem<double>> Scales { get; }

        public ObservableCollectionEx<ValueDisplayItem<CultureInfoMetadata>> AvailableUiCultures { get; }

        public ObservableCollectionEx<ValueDisplayItem<ProductType>> DeviceTypes { get; }

        /// <summary>
        /// Defines the preferred connection type.
        /// </summary>
        public ConnectionType SelectedConnectionType
        {
            get
            {
                return _selectedConnectionType;
            }

            set
            {
                Set(ref _selectedConnectionType, value);
            }
        }

        public double SelectedScale
        {
            get
            {
                return _selectedScale;
            }

            set
            {
                Set(ref _selectedScale, value);
            }
        }

        public bool AutoLogin
        {
            get
            {
                return _autoLogin;
            }

            set
            {
                Set(ref _autoLogin, value);
            }
        }

        public System.Globalization.CultureInfo SelectedCulture
        {
            get
            {
                return _selectedCulture;
            }

            // Besides storing the value, compares the culture name with the stored language. For
            // example, a stored "de-DE" and a selected "en-US" set CultureChanged to true, and
            // selecting "de-DE" again sets it back to false. A null selection leaves
            // CultureChanged as it was.
            set
            {
                Set(ref _selectedCulture, value);
                if (SelectedCulture != null)
                {
                    var settings = ViewModelLocator.Instance.Settings;
                    CultureChanged = SelectedCulture.Name != settings.UserSettings.Language;
                }
            }
        }

        public bool CultureChanged
        {
            get
            {
                return _cultureChanged;
            }

            set
            {
                Set(ref _cultureChanged, value);
            }
        }

        public ProductType SelectedProductType
        {
            get
            {
                return _selectedProductType;
            }

            set
            {
                Set(ref _selectedProductType, value);
            }
        }

        public bool AskForManualDataDefinitions
        {
            get
            {
                return _askForManualDataDefinitions;
            }

            set
            {
                Set(ref _askForManualDataDefinitions, value);
            }
        }

        public bool ShowObjectIds
        {
            get
            {
                return _showObjectIds;
            }

            set
            {
                Set(ref _showObjectIds, value);
            }
        }

        public bool AutoReadConfiguration
        {
            get
            {
                return _autoReadConfiguration;
            }

            set
            {
                Set(ref _autoReadConfiguration, value);
            }
        }

        public bool DeactivateKeepAlive
        {
            get
            {
                return _deactivateKeepAlive;
            }

            set
            {
                Set(ref _deactivateKeepAlive, value);
            }
        }

        public bool ShowConsistencyCheckPopup
        {
            get
            {
                return _showConsistencyCheckPopup;
            }

            set
            {
                Set(ref _showConsistencyCheckPopup, value);
            }
        }

        public bool ShowDatadefSelectionAfterLoadingFromServer
        {
            get
            {
                return _showDatadefSelectionAfterLoadingFromServer;
            }

            set
            {
                Set(ref _showDatadefSelectionAfterLoadingFromServer, value);
            }
        }

        public bool ShowDeviceLoginPopup
        {
            get
            {
                return _showDeviceLoginPopup;
            }

            set
            {
                Set(ref _showDeviceLoginPopup, value);
            }
        }

        public string ModbusDefaultSearchMask
        {
            get
            {
                return _modbusDefaultSearchMask;
            }

            set
            {
                Set(ref _modbusDefaultSearchMask, value);
            }
        }

        public byte ModbusStartAddress
        {
            get
            {
                return _modbusStartAddress;
            }

            set
            {
                Set(ref _modbusStartAddress, value);
            }
        }

        public byte ModbusEndAddress
        {
            get
            {
                return _modbusEndAddress;
            }

            set
            {
                Set(ref _modbusEndAddress, value);
            }
        }

        public bool CheckForUpdates
        {
            get
            {
                return _checkForUpdates;
            }

            set
            {
                Set(ref _checkForUpdates, value);
            }
        }

        public bool LogCommunication
        {
            get
            {
                return _logCommunication;
            }

            // Switching communication logging off also clears ShowCommunicationLog. Switching it
            // back on does not restore ShowCommunicationLog, so that flag has to be set again
            // separately.
            set
            {
                Set(ref _logCommunication, value);
                if (!_logCommunication)
                {
                    ShowCommunicationLog = false;
                }
            }
        }

        public bool ShowCommunicationLog
        {
            get
            {
                return _showCommunicationLog;
            }

            set
            {
                Set(ref _showCommunicationLog, value);
            }
        }

        public bool LogCompleteCommunication
        {
            get
            {
                return _logCompleteCommunication;
            }

            set
            {
                Set(ref _logCompleteCommunication, value);
            }
        }

        public bool ExpertMode
        {
            get
            {
                return _expertMode;
            }

            set
            {
                Set(ref _expertMode, value);
            }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Opens the log folder through the shell, which normally shows it in the file explorer.
        /// Any failure to start the process is swallowed, so the command then does nothing visible.
        /// </summary>
        private void OpenLogFilesFolder()
        {
            try
            {
                System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                myProcess.StartInfo.FileName = SpecialFolders.AppDocumentsPathLogs;
                myProcess.StartInfo.UseShellExecute = true;
                myProcess.StartInfo.RedirectStandardOutput = false;
                myProcess.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs only when the user answers OK in the confirmation box. It clears the favorite
        /// connections, replaces UserSettings with a fresh default instance and reloads the
        /// properties from it. The new defaults are not saved here; they are persisted only if the
        /// dialog is later closed with OK, through SaveSettings.
        /// </summary>
        private void ResetSettings()
        {
            if (MessageBoxEx.Show(View, SoftwareTexts.T_ApplicationOptionsWindow_ResetSettingsToDefault, SoftwareTexts.T_ApplicationOptionsWindow_ResetSettings, MessageBoxButton.OKCancel, MessageBoxImage.Question) != MessageBoxResult.OK)
            {
                return;
            }

            FavoriteConnectionService.Instance.Reset();

            CDT2Settings settings = ViewModelLocator.Instance.Settings;
            // Reload runs before the replacement, so the defaults are not overwritten by a later
            // reload within this method.
            settings.Reload();
            settings.UserSettings = new UserSettings();

            //reset the application wide settings here
            ApplicationWideSettings.Instance.ShowObjectIds = settings.UserSettings.ShowObjectIds;
            // The font scale is pushed to the application-wide settings right away, just like
            // ShowObjectIds above, so the reset takes effect before the dialog is confirmed.
            ApplicationWideSettings.Instance.Scale = settings.UserSettings.FontScale;

            LoadSettings();
        }

        /// <summary>
        /// Copies each stored user setting into its property. Each setter raises change
        /// notification, so a call after construction, as from ResetSettings, refreshes the bound
        /// controls.
        /// </summary>
        private void LoadSettings()
        {
            var settings = ViewModelLocator.Instance.Settings;
            SelectedConnectionType = settings.UserSettings.PreferredConnectionType;
            SelectedProductType = settings.UserSettings.PreferredProductType;
            SelectedScale = settings.UserSettings.FontScale;
            AutoLogin = settings.UserSettings.AutoLogin;
            AskForManualDataDefinitions = settings.UserSettings.AskForManualDataDefinitions;
            // Picks the culture whose name equals the stored language. If none of the offered
            // cultures matches, SelectedCulture becomes null, and SaveSettings refuses to save
            // until the user picks a language. The setter compares against the same stored
            // language, so CultureChanged ends up false after loading.
            SelectedCulture = AvailableUiCultures
                .Select(x => x.Value.CultureInfo)
                .FirstOrDefault(x => x.Name == settings.UserSettings.Language);

            ShowObjectIds = settings.UserSettings.ShowObjectIds;

            AutoReadConfiguration = settings.UserSettings.AutoReadConfiguration;
            DeactivateKeepAlive = settings.UserSettings.DeactivateKeepAlive;
            ShowConsistencyCheckPopup = settings.UserSettings.ShowConsistencyCheckPopup;
            ShowDatadefSelectionAfterLoadingFromServer = settings.UserSettings.ShowDatadefSelectionAfterLoadingFromServer;
            ShowDeviceLoginPopup = settings.UserSettings.ShowDeviceLoginPopup;

            ModbusDefaultSearchMask = settings.UserSettings.ModbusDefaultSearchMask;
            ModbusStartAddress = settings.UserSettings.ModbusStartAddress;
            ModbusEndAddress = settings.UserSettings.ModbusEndAddress;

            CheckForUpdates = settings.UserSettings.CheckForUpdates;

            // ShowCommunicationLog is assigned before LogCommunication on purpose. For example,
            // stored values of ShowCommunicationLog = true and LogCommunication = false end with
            // ShowCommunicationLog cleared by the LogCommunication setter, so the loaded state
            // stays consistent.
            ShowCommunicationLog = settings.UserSettings.ShowCommunicationLog;

            LogCommunication = settings.UserSettings.LogCommunication;

            LogCompleteCommunication = settings.UserSettings.LogCompleteCommunication;

            ExpertMode = settings.UserSettings.ExpertMode;
        }

        /// <summary>
        /// Saves all modified settings
        /// </summary>
        /// <returns>True on success, false on error</returns>
        private bool SaveSettings()
        {
            // Without a selected language nothing is written. The error box is shown and false
            // tells CloseOK to keep the window open.
            if (SelectedCulture == null)
            {
                MessageBoxEx.Show(View, SoftwareTexts.T_ApplicationOptionsWIndow_NoLanguageSelected, SoftwareTexts.T_Application_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            var settings = ViewModelLocator.Instance.Settings;
            // Reloads before writing. Every user setting is then overwritten from the properties,
            // so the saved result is exactly what the dialog shows.
            settings.Reload();

            settings.UserSettings.PreferredProductType = SelectedProductType;
            settings.UserSettings.PreferredConnectionType = SelectedConnectionType;
            settings.UserSettings.FontScale = SelectedScale;
            settings.UserSettings.AutoLogin = AutoLogin;
            settings.UserSettings.Language = SelectedCulture.Name;
            settings.UserSettings.AskForManualDataDefinitions = AskForManualDataDefinitions;
            settings.UserSettings.ShowObjectIds = ShowObjectIds;

            settings.UserSettings.AutoReadConfiguration = AutoReadConfiguration;
            settings.UserSettings.DeactivateKeepAlive = DeactivateKeepAlive;
            settings.UserSettings.ShowConsistencyCheckPopup = ShowConsistencyCheckPopup;
            settings.UserSettings.ShowDatadefSelectionAfterLoadingFromServer = ShowDatadefSelectionAfterLoadingFromServer;
            settings.UserSettings.ShowDeviceLoginPopup = ShowDeviceLoginPopup;

            settings.UserSettings.ModbusDefaultSearchMask = ModbusDefaultSearchMask;
            settings.UserSettings.ModbusStartAddress = ModbusStartAddress;
            settings.UserSettings.ModbusEndAddress = ModbusEndAddress;

            settings.UserSettings.CheckForUpdates = CheckForUpdates;

            settings.UserSettings.LogCommunication = LogCommunication;

            settings.UserSettings.ShowCommunicationLog = ShowCommunicationLog;

            settings.UserSettings.LogCompleteCommunication = LogCompleteCommunication;

            settings.UserSettings.ExpertMode = ExpertMode;

            // Saves first, then applies the values that must take effect without a restart.
            settings.Save();

            ApplicationWideSettings.Instance.ShowObjectIds = ShowObjectIds;
            ApplicationWideSettings.Instance.Scale = SelectedScale;

            // Switches the UI language to the selected culture straight away, even if it did not
            // change.
            LocalizationService.Instance.SetLanguage(SelectedCulture);

            // Verbose I/O logging follows the "log complete communication" option from now on.
            IoLogger.UseLogVerbose = LogCompleteCommunication;

            return true;
        }

        /// <summary>
        /// The state of Left Shift is read when OK is handled, and it sets extended I/O debugging
        /// whether or not the save then succeeds. If SaveSettings fails, the method returns before
        /// base.CloseOK, so the dialog stays open for correction.
        /// </summary>
        protected override void CloseOK()
        {
            IoService.EnableExtendedDebug = Keyboard.IsKeyDown(Key.LeftShift);

            if (!SaveSettings())
            {
                return;
            }

            base.CloseOK();
        }

        /// <summary>
        /// Zips the log files first; this call is outside the try, so a failure while zipping is
        /// not caught here. It then tries to open the default mail program with a message that has
        /// the zip attached.
        /// </summary>
        private void SendLogfiles()
        {
            var zip = LogFilesService.ZipLogFiles();

            try
            {
                var body = "Dear ALRINIA,\n\nplease see attached the Logfiles for Application \"" + AssemblyInformation.Product + "\".\n\nBest Regards";

                // The message is built in the temp folder; the false argument and the fixed
                // subject and recipient are passed through unchanged.
                EmailOverEml.OpenDefaultMailApp(SpecialFolders.TempPath, false, "Logfiles", body, "Application-Report@vendor.example", zip);
                Log.Info("Default E-Mail Application started");
            }
            catch (Exception ex)
            {
                // On failure the user is told, and the zip is kept so it can be sent by hand.
                Log.Warning("Exception while starting E-Mail Application - " + ex.Message);

                // Application error
                MessageBoxEx.ShowError(View,
                    SoftwareTexts.T_SnapshotAnalyzer_AFaultHasOccurred_4442 + "\n\n" + ex.Message);

                // Move the zip to a destination that can be opened anywhere
                string tempPath = Path.Combine(SpecialFolders.UserDocumentsPathRoot, "TempLogs", DateTime.Now.ToDirectoryString());
                // CreateDirectory does nothing if the folder already exists. The folder name comes
                // from the current time, so repeated failures normally land in separate folders.
                Directory.CreateDirectory(tempPath);
                string target = Path.Combine(tempPath, Path.GetFileName(zip));
                // Moves, not copies, the zip out of its original location into the new folder,
                // which is then opened in the shell so the user can find the file.
                File.Move(zip, target);

                // Finally, open this up.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(tempPath) { UseShellExecute = true });
            }
        }

        #endregion Methods
    }
}
