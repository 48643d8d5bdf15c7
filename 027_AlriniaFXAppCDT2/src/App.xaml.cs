/*
 * Sets up and runs the WPF desktop application. The constructor wires global exception handlers,
 * rendering and control flags, error reporting, and the persisted device and user identifiers.
 * OnStartup then brings up localization, ReactiveUI schedulers, the splash screen, logging,
 * charting and the theme before it shows the main window. Device and user IDs are read from
 * settings, regenerated when missing or malformed, saved only when changed, and passed to the
 * error-reporting tags and the statistics logger. Both unhandled-exception handlers lead to
 * ShowErrorDialog, which zips logs, sends a report, shows a modal dialog on the UI thread and then
 * ends the process.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reactive.Concurrency;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml;
using System.Xml.Serialization;
using Alrinia.Client.Modules.DataDefinition.FX.View.DataObjects.Templates;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Localization.FX.Logic;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError;
using Alrinia.Common.General.Crypto;
using Alrinia.Client.Modules.Utils.Common.Logic.Logger;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Statistics.Models;
using Alrinia.FX.App.Common.Ui.Settings;
using Alrinia.FX.App.Common.Ui.UserControls.SplashScreen;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.FX.App.CDT2.Ui;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid.TreeList;
using Microsoft.Win32;
using ReactiveUI;
using ReactiveUI.Builder;
using SciChart.Charting.Visuals;
using Sentry;
using LogFilesService = Alrinia.FX.App.CDT2.Ui.Common.Services.LogFilesService;

namespace Alrinia.FX.App.CDT2
{
    public partial class App
    {
        /// <summary>
        /// Dispatcher of the thread that constructs App. ShowErrorDialog uses it to run its dialog
        /// on that thread even when the exception came from another thread.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// Settings wrapper created once in the constructor. OnStartup and ViewModelLocator.Init
        /// use this same instance.
        /// </summary>
        private readonly CDT2Settings _settings;
        /// <summary>
        /// Lock object for ShowErrorDialog. While a thread holds it, a further call from that same
        /// thread returns at once instead of opening a second dialog.
        /// </summary>
        private readonly object _monitorObj = new object();


        /// <summary>
        /// Runs before OnStartup. Everything set here is in place before any window or view model
        /// exists.
        /// </summary>
        public App()
        {
            // Captured now so the error dialog can later be marshalled back to this UI thread with
            // Invoke.
            _dispatcher = Dispatcher.CurrentDispatcher;

            // Hands a synchronization context for the application dispatcher to
            // MainThreadHelper.Set.
            MainThreadHelper.Set(new DispatcherSynchronizationContext(Current.Dispatcher));

            // Exceptions on the UI thread arrive here and can be marked handled. Exceptions on
            // other threads reach only the AppDomain handler on the next line.
            DispatcherUnhandledException += OnDispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;

            // The application ends when the main window closes. ShowErrorDialog later switches
            // this to explicit shutdown.
            Current.ShutdownMode = ShutdownMode.OnMainWindowClose;

            CompatibilitySettings.UseLightweightBarItems = false;

            DataObjectTemplateConstants.ShowNavigationButtons = true;
            // Process-wide WPF setting: all windows render without GPU hardware acceleration.
            RenderOptions.ProcessRenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;

            SetIconPaths();
            // Error reporting is only initialized outside debug builds. The tag calls further down
            // are guarded by the same check.
            if (!ApplicationInfo.IsDebugVersion)
            {
                InitSentry();
            }
            

            // Create Settings
            _settings = new CDT2Settings(Alrinia.FX.App.CDT2.Properties.Settings.Default); // contains UserGuid and DeviceId, they are empty if not set
            
            // Get Device ID
            string deviceId = _settings.UserSettings.DeviceId;
            // Set by either repair below, so the settings file is written at most once per start.
            bool saveSettingsRequired = false;
            // A stored ID is accepted only if it is exactly 64 characters, the length of the hex
            // SHA-256 string that GetHardwareId produces (32 bytes × 2 characters).
            if (deviceId == null || deviceId.Length != 64)
            {
                // GetHardwareId can return null. A null ID fails the check above on the next
                // start, so the lookup is retried then.
                _settings.UserSettings.DeviceId = deviceId = GetHardwareId();
                saveSettingsRequired = true;
            }

            // Create User GUID
            string userGuid = _settings.UserSettings.UserGuid;
            // A null or unparsable GUID is replaced with a fresh one, so each installation keeps a
            // stable user ID once it has been saved.
            if (userGuid == null || !Guid.TryParse(userGuid, out var parsedGuid))
            {
                _settings.UserSettings.UserGuid = Guid.NewGuid().ToString();
                saveSettingsRequired = true;
                userGuid = _settings.UserSettings.UserGuid;
            }

            // Tag error reports with user and device
            if (!ApplicationInfo.IsDebugVersion)
            {
                // Tags are set only after both IDs are final, which is why they come after
                // InitSentry and the two repair blocks.
                SentrySdk.SetTag("user_id", userGuid);
                SentrySdk.SetTag("device_id", deviceId);
            }

            if (saveSettingsRequired)
            {
                // Only save when something changed
                _settings.Save();
            }

            // Called last, so the statistics logger gets the final device and user IDs.
            InitStatisticsLogger(deviceId, userGuid);
        }

        /// <summary>
        /// Startup order matters: localization and schedulers first, then the splash, config check,
        /// language, logging, charting and theme. The main window is created only at the end.
        /// </summary>
        protected override async void OnStartup(StartupEventArgs e)
        {
            // Localization is set up first, before the splash screen and before any message text
            // is built.
            LocalizationService.InitSingleton(new LocalizationServiceFX());

            // Reactive main-thread work is sequenced through the dispatcher's synchronization
            // context. Background work uses the task pool.
            RxAppBuilder.CreateReactiveUIBuilder()
                .WithWpf()
                .WithMainThreadScheduler(new ReactiveUI.Primitives.Concurrency.SynchronizationContextSequencer(new DispatcherSynchronizationContext(Dispatcher)))
                .WithTaskPoolScheduler(ReactiveUI.Primitives.Concurrency.TaskPoolSequencer.Default)
                .BuildApp();

            SplashScreenWindowViewModel splash = SplashScreenControllerSingleton.Instance.ViewModel;
            splash.Title = "Example Drives GmbH - " + SpecialFolders.ApplicationName;
            splash.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            splash.ShowSplash();
            // Shows the splash screen with its progress at 20 before the slower setup steps that
            // follow.
            splash.SetProgress(20);

#pragma warning disable CA1416 // This code is only executed on Windows, CDT will not be compiled for other operating systems.
            try
            {
                // Opening the per-user configuration here makes a locked or malformed user.config
                // show up as a ConfigurationErrorsException during startup.
                ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            }
            catch (ConfigurationErrorsException ex)
            {
                // The low 16 bits of the HRESULT hold the Win32 error code. For example,
                // 0x80070020 & 0xFFFF = 0x0020.
                if (ex.InnerException is IOException ioEx && (ioEx.HResult & 0xFFFF) == 0x0020)
                {
                    // ERROR_SHARING_VIOLATION = 0x00000020
                    string errorText = SoftwareTexts.T_ApplicationCouldNotBeStartedSettingsFileIsBlockedByAnotherProcess.Replace("$FILENAME$", ex.Filename) + "\n" + SoftwareTexts.T_ErrorDetails + "\n" + ioEx.Message;
                    // Blocks until the user closes the message. ShutDown then ends the process,
                    // because startup cannot continue with a locked settings file.
                    ShowStartupMessageInSeparateThread(errorText);
                    ShutDown();
                    return;
                }

                // Unlike the sharing case, startup continues after this message. The corrupt file
                // is only deleted once the user has closed the box.
                if (ex.InnerException is XmlException)
                {
                    // User.config kann reapariert werden
                    string errorText = SoftwareTexts.T_SettingsFileIsCorruptAndWillBeDeleted.Replace("$FILENAME$", ex.Filename) + "\n" + SoftwareTexts.T_ErrorDetails + "\n" + ex.Message;
                    // Captures the file name from the exception so the delete acts on the exact
                    // file that failed to parse.
                    System.Action action = () => File.Delete(ex.Filename);
                    ShowStartupMessageInSeparateThread(errorText, action);
                }
            }
#pragma warning restore CA1416 // Plattformkompatibilität überprüfen

            CDT2Settings settings = _settings;
            // Copies display options from the user settings into the application-wide singleton
            // before any UI is built.
            ApplicationWideSettings.Instance.ShowObjectIds = settings.UserSettings.ShowObjectIds;
            ApplicationWideSettings.Instance.Scale = settings.UserSettings.FontScale;

            LocalizationService.Instance.LanguageChanged += (sender, args) =>
                Log.Info("Language changed to {lang}", LocalizationService.Instance.CurrentCulture.EnglishName);
            // The saved language name is turned into a CultureInfo and made the active language.
            CultureInfo selectedCulture = LocalizationService.GetCulture(settings.UserSettings.Language);
            LocalizationService.Instance.SetLanguage(selectedCulture);
            // Overrides the default Language of every FrameworkElement, so WPF bindings format
            // numbers and dates in the selected culture. WPF allows this override only once per
            // type.
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(selectedCulture.Name)));
            
            // Logging starts only here, so Log calls that run earlier in this method are not
            // written to the log set up here.
            Log.Init(SpecialFolders.AppDocumentsPathLogs, new CryptoManager("PublicASMKey_VerboseLog.xml"), LogLevel.Info);
            Log.Info("Application started (V {version})", ApplicationWideSettings.Instance.ApplicationInfoVersion);
            // ActivationData existed only for ClickOnce-style activation, which .NET 10 does not
            // have; the normal command-line arguments are used.
            string[] startArgs = null;
            // startArgs is still null at this point, so the process command-line arguments from
            // e.Args are used.
            if (startArgs == null || startArgs.Length == 0)
            {
                startArgs = e.Args;
            }

            Log.Debug("Start arguments: {0}", startArgs != null ? string.Join("; ", startArgs) : string.Empty);

            // Written only after Log.Init, so an exception recorded by SpecialFolders ends up in
            // the new log.
            if (SpecialFolders.LastException != null)
            {
                Log.Error(SpecialFolders.LastException);
            }


            // DevExpress tree-list threading checks are turned off only in release builds. Other
            // builds keep them.
            if (ApplicationInfo.IsReleaseVersion)
            {
                TreeListDataController.DisableThreadingProblemsDetection = true;
            }

            try
            {
                // Charting libraries and license are loaded before the main window is built.
                await SciChart2DInitializer.LoadLibrariesAndLicenseAsync("YOUR_SCICHART_LICENSE_KEY");
            }
            catch (Exception eX)
            {
                Log.Warning($"SciChart License could not be initialized:{eX} / {eX.Message}");
                ShowStartupMessageInSeparateThread(eX.Message);
                // ShutDown calls Environment.Exit, so the theme and window setup below does not
                // run after this failure.
                ShutDown();
            }

            // The custom DevExpress theme must be registered before GlobalTheme can select it by
            // name on the next line.
            Theme.RegisterTheme(new Theme("AlriniaTheme", "DevExpress.Xpf.Themes.AlriniaTheme.v23.2", "Standard Themes")
            {
                AssemblyName = "DevExpress.Xpf.Themes.AlriniaTheme.v23.2"
            });
            GlobalTheme.ThemeName = "AlriniaTheme";
            // Receives the settings instance and the start arguments, with an empty array in place
            // of null, before the main window is created.
            ViewModelLocator.Instance.Init(_settings, startArgs ?? Array.Empty<string>());
            base.OnStartup(e);
            // The window is assigned to MainWindow explicitly. Because ShutdownMode is
            // OnMainWindowClose, closing this window ends the application.
            var mainWin = new MainWindow();
            MainWindow = mainWin;
            MainWindow.Show();
        }

        /// <summary>
        /// Logs the normal close. Error paths leave through ShutDown and Environment.Exit instead.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            Log.Info("Application closed");
            base.OnExit(e);
        }


        /// <summary>
        /// Returns a hardware ID if possible, or null of the hardware ID could not be calculated.
        /// Uses the 64bit MachineGuid from the registry.
        /// </summary>
        /// <returns>Hardware ID if possible, or null.</returns>
        private static string GetHardwareId()
        {
            // Only the MachineGuid is appended, so the ID is the uppercase hex SHA-256 of that one
            // string.
            var hardwareId = new StringBuilder();

            // Get MachineGuid from registry
            string machineGuid = GetMachineGuid();
            // A missing or empty GUID returns null, which the caller stores as the device ID.
            if (!string.IsNullOrEmpty(machineGuid))
            {
                hardwareId.Append(machineGuid);
            }
           else
                {
                    // MachineGuid not available
                    return null;
                }
            
            // Create SHA256 hash
            string idHashString = ComputeSha256Hash(hardwareId.ToString());

            return idHashString;
        }

        /// <summary>
        /// Returns the MachineGuid string, or null if the key or value is missing, the value is not
        /// a string, or reading it throws.
        /// </summary>
        private static string GetMachineGuid()
        {
            try
            {
#pragma warning disable CA1416 // This code is only executed on Windows, CDT will not be compiled for other operating systems.
                using RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
#pragma warning restore CA1416 // Plattformkompatibilität überprüfen
#pragma warning disable CA1416 // This code is only executed on Windows, CDT will not be compiled for other operating systems.
                using RegistryKey cryptoKey = baseKey.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography");
#pragma warning restore CA1416 // Plattformkompatibilität überprüfen
                // Registry64 makes a 32-bit process read the 64-bit view of the machine hive
                // instead of the redirected 32-bit one.
                return cryptoKey?.GetValue("MachineGuid") as string;
            }
            catch (Exception ex)
            {
                // Logged as a warning and turned into null, so a registry failure never stops
                // startup.
                Log.Warning("Could not read MachineGuid from the registry: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Gets the MAC address of the first physical network interface (alphabetically).
        /// Should be deterministic (though that may change when the hardware is changed).
        /// </summary>
        /// <returns>MAC address of the first physical network interface (alphabetically).</returns>
        private static string GetPrimaryMacAddress()
        {
            // Picks one interface by a rule that does not depend on enumeration order: only
            // interfaces that are up, not loopback and not tunnel, sorted by Id with ordinal,
            // case-sensitive comparison.
            try
            {
                // Get all network interfaces
                NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

                // Filter out invalid ones and get sorted list of IDs
                string[] sortedIds = networkInterfaces
                    .Where(nic => nic.OperationalStatus == OperationalStatus.Up
                                  && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback
                                  && nic.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                    .Select(nic => nic.Id)
                    .OrderBy(id => id, StringComparer.Ordinal)
                    .ToArray();

                // Get interface with first alphabetical ID
                string firstId = sortedIds.FirstOrDefault();

                // No qualifying interface gives null instead of an exception.
                if (firstId == null)
                    return null;

                // Get its MAC address
                NetworkInterface firstNic = networkInterfaces.FirstOrDefault(nic => nic.Id == firstId);

                // The interface is looked up again by Id in the full array to get the object whose
                // Id came first in the sort.
                if (firstNic == null)
                    return null;

                // Get MAC address string
                byte[] macAddress = firstNic.GetPhysicalAddress().GetAddressBytes();
                // BitConverter formats the bytes as uppercase hex pairs joined by dashes. For
                // example, bytes 0x00 0x1A 0x2B become "00-1A-2B".
                return macAddress == null || macAddress.Length <= 0
                    ? null
                    : BitConverter.ToString(macAddress);
            }
            catch (Exception ex)
            {
                // Any failure while listing interfaces is logged and turns into null.
                Log.Warning("Could not determine the primary MAC address: " + ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Computes a sha hashcode for a given string.
        /// </summary>
        /// <param name="input">String to convert</param>
        /// <returns>SHA256 Hashcode of the given string.</returns>
        private static string ComputeSha256Hash(string input)
        {
            using SHA256 sha256 = SHA256.Create();
            // The input is hashed as UTF-8 bytes, giving 32 bytes.
            byte[] bytes = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input));
            // The capacity is two characters per byte, 64 in total.
            var sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2"));
            // "X2" writes each byte as two uppercase hex digits with a leading zero. For example,
            // 0x0A becomes "0A", so the result is always 64 characters long.
            return sb.ToString();
        }

        /// <summary>
        /// Sets the paths to the icons used by this application.
        /// </summary>
        private static void SetIconPaths()
        {
            string assemblyString = "pack://application:,,,/" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ";component/";

            // The test flag is checked before the dev flag. Any other build gets the plain icon.
            if (ApplicationInfo.IsTestVersion)
            {
                IconSelector.IconPath = assemblyString + "CDT2_Test.ico";
            }
            else if (ApplicationInfo.IsDevVersion)
            {
                IconSelector.IconPath = assemblyString + "CDT2_Dev.ico";
            }
            else
            {
                IconSelector.IconPath = assemblyString + "CDT2.ico";
            }
        }

        /// <summary>
        /// Picks the application kind and ID from the build flags. When none of the three flags is
        /// set, Invalid and an empty ID stay, and no statistics logger is started.
        /// </summary>
        private void InitStatisticsLogger(string deviceId, string userId)
        {
            AlriniaApplication alriniaApplication = AlriniaApplication.Invalid;
            string appId = string.Empty;
            
            if (ApplicationInfo.IsReleaseVersion)
            {
                alriniaApplication = AlriniaApplication.CDT_Official;
                appId = "YOUR_STATISTICS_APP_ID";
            }
            else if (ApplicationInfo.IsTestVersion)
            {
                alriniaApplication = AlriniaApplication.CDT_Test;
                appId = "YOUR_STATISTICS_APP_ID";
            }
            else if (ApplicationInfo.IsDevVersion)
            {
                alriniaApplication = AlriniaApplication.CDT_Dev;
                appId = "YOUR_STATISTICS_APP_ID";
            }

            if (!string.IsNullOrEmpty(appId) && alriniaApplication != AlriniaApplication.Invalid)
            {
                // A new session ID on each start groups one run's events, while the device and
                // user IDs stay the same across runs.
                string sessionID = Guid.NewGuid().ToString();
                AlriniaStatisticsLogger.StartStatisticsLogger(alriniaApplication, appId, deviceId, userId, sessionID, Alrinia.Client.Modules.Core.Common.Logic.Base.InternetConnection.InternetConnectionObserver.Instance, localStatisticsCacheService: null);
            }
        }

        /// <summary>
        /// Runs from the constructor before settings are loaded. User and device tags are added
        /// later, once those IDs are known.
        /// </summary>
        private void InitSentry()
        {
            bool sentryDebugMode = false;
            string sentryEnvironment = null;
            string sentryRelease = "CDT@" + ApplicationWideSettings.Instance.ApplicationInfoVersion;

            // The test flag wins over the dev flag. Any other build reports as "official". SDK
            // debug output is turned on only for dev builds.
            if (ApplicationInfo.IsTestVersion)
            {
                sentryEnvironment = "test";
            }
            else if (ApplicationInfo.IsDevVersion)
            {
                sentryDebugMode = true;
                sentryEnvironment = "dev";
            }
            else
            {
                sentryEnvironment = "official";
            }

            // IP Host Name (CI Pipeline etc.)
            bool sendUserNameAndIP = false;
            // Personal data such as user name and IP is sent only when the machine's domain name
            // contains "alrinia".
            if (System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName?.ToLower().Contains("alrinia") == true)
            {
                // The comparison is lowercase, so a domain such as "Corp.ALRINIA.local" also
                // matches. A null domain name gives false.
                sendUserNameAndIP = true;
            }

            SentrySdk.Init(o =>
            {
                // Tells which project in Sentry to send events to:
                o.Dsn = "YOUR_SENTRY_DSN";

                // When configured, the Sentry SDK sends useful diagnose data about event transmission.
                // Only enable debug mode when troubleshooting sentry. (Only in dev mode)
                o.Debug = sentryDebugMode;

                // Enables capturing performance information.
                o.TracesSampleRate = 1.0;

                // Enables managed stacktraces (instead of native stacktrace)
                // Gives better diagnostic capabilities
                // Default is false, which causes ugly break in stacktrace at registry invoke.
                o.StackTraceMode = StackTraceMode.Enhanced;

                // Must be set to true so Sentry Client receives and sends unhandled exceptions
                // Updates the Sentry Client's settings for unhandled exceptions, and allows us to use OnDispatchedUnhandledExceptions
                o.IsGlobalModeEnabled = true;

                // To show all logs when debugging Sentry
                o.DiagnosticLevel = SentryLevel.Debug;

                // Environment of the application
                o.Environment = sentryEnvironment;

                // Release Version
                o.Release = sentryRelease;

                // Username and IP (CI Pipeline etc.)
                o.SendDefaultPii = sendUserNameAndIP;
            });
        }

        /// <summary>
        /// The runtime raises this for unhandled exceptions on any thread. It cannot be marked
        /// handled, so the error dialog is the last chance to report before the process ends.
        /// </summary>
        private void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Exit if not an actual exception
            if (e.ExceptionObject is not Exception exception)
            {
                // ExceptionObject can be a non-Exception object. Such cases are ignored.
                return;
            }

            ShowErrorDialog(exception);
        }

        // Handles crash requests from every other part of the program
        private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Tells the application not to quit:
            e.Handled = true;

            // Even though the exception is marked handled, ShowErrorDialog ends with ShutDown, so
            // the application still exits after the dialog.
            ShowErrorDialog(e.Exception);
        }

        /// <summary>
        /// Shows a dialog to inform the user about an error in CDT2.
        /// </summary>
        private void ShowErrorDialog(Exception ex)
        {
            // Monitor.IsEntered is true only for the thread that already holds the lock, so a
            // nested error raised on that thread while the dialog is in progress returns here.
            if (Monitor.IsEntered(_monitorObj))
            {
                return;
            }

            // The lock is taken before the dialog work starts.
            Monitor.Enter(_monitorObj);

            // Invoke runs the report and the modal dialog on the UI thread and waits for them.
            // Only after that does ShutDown run.
            _dispatcher.Invoke(delegate
            {
                // The message is logged before any reporting step that could throw.
                Log.Fatal(ex.Message ?? string.Empty, ex);

                // Stays null if zipping fails. It is then passed on as the only entry of the log
                // file array for the dialog.
                string zippedLogFileName = null;
                // Any failure while zipping or reporting is logged as a warning, and the error
                // dialog below is shown in every case.
                try
                {
                    // create zip file with the exception log file content
                    Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
                    // ShutdownMode was switched on the line above, so WPF keeps running until an
                    // explicit Shutdown while the dialog is open, even if the main window closes.
                    zippedLogFileName = LogFilesService.ZipLogFiles();

                    var exceptionInformation = new ExceptionInformation(ex);
                    var communicationLog = IoLogger.GetCommunicationLog(false);
                    // The second argument is true for every non-release build.
                    var errorReport = ErrorDialog.CreateApplicationReport(exceptionInformation, !ApplicationInfo.IsReleaseVersion);
                    // Nothing is sent to Sentry when no report could be created.
                    if (errorReport != null)
                    {
                        // The report is serialized to XML text so it can be attached as a plain
                        // text file.
                        var serializer = new XmlSerializer(typeof(Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError.Schema.ApplicationErrorReport));
                        using StringWriter writer = new StringWriter();
                        
                        // Serialize error report to find out content for sentry
                        serializer.Serialize(writer, errorReport);
                        // The full serialized report text, attached below as ErrorReport.txt.
                        string errorText = writer.ToString();
                        
                        // Send error to sentry.io
                        SentrySdk.CaptureException(ex, x =>
                        {
                            // Send file attachment (zip with log files) for debugging, but only in dev and test environment
                            // (could contain sensitive or personal info)
                            bool sendLogFiles = !ApplicationInfo.IsReleaseVersion && File.Exists(zippedLogFileName) && !string.IsNullOrEmpty(zippedLogFileName);
                            // Release builds never attach the zipped logs. The serialized error
                            // report and the communication log are attached in every build.
                            if (sendLogFiles)
                            {
                                x.AddAttachment(zippedLogFileName);       
                            }
                            
                            
                            // Send error report and communication log for debugging
                            x.AddAttachment(Encoding.UTF8.GetBytes(errorText), "ErrorReport.txt");
                            // Both attachments are converted to UTF-8 bytes with fixed file names,
                            // so each report carries them in the same form.
                            x.AddAttachment(Encoding.UTF8.GetBytes(communicationLog), "CommunicationLog.txt");
                        });
                    }
                }
                catch (Exception exInner)
                {
                    Log.Warning(exInner.Message);
                }

                // Stays empty if looking up the exception log folder throws, so the dialog still
                // opens.
                string lastLogPath = string.Empty;
                try
                {
                    // Any exception from this lookup is swallowed, keeping the empty default path.
                    lastLogPath = SpecialFolders.AppDocumentsPathExceptionLogs;
                }
                catch { }

                // Show ErrorDialog
                var dlg = new ErrorDialog(ex.InnerException ?? ex, "application-report@vendor.example", Alrinia.Client.Modules.ViewTemplates.FX.View.Resources.Drawings.AlriniaLogoNoBorder, lastLogPath, new[] { zippedLogFileName });
                // Modal call: the Invoke does not return until the user closes the dialog.
                dlg.ShowDialog();
            });

            // Runs after Invoke returns, so the process ends only once the dialog has closed.
            ShutDown();
        }

        /// <summary>
        /// Exits application after an unrecoverable error.
        /// </summary>
        private void ShutDown()
        {
            // Shutdown alone would not stop foreground threads. Environment.Exit ends the whole
            // process at once, so calls to ShutDown never return to their caller.
            Current.Shutdown();
            Environment.Exit(0); // 0: success
        }

        /// <summary>
        /// Shows a message box on a new STA thread, because WPF dialogs need an STA apartment. The
        /// calling thread waits until the box is closed and the optional action has run.
        /// </summary>
        private void ShowStartupMessageInSeparateThread(string message, Action action = null)
        {
            // Set by the message thread after the box closes and the action finishes. Wait below
            // blocks on it.
            var mreMessageClosed = new ManualResetEventSlim();
            var cts = new CancellationTokenSource();

            var msgThread = new Thread(_ =>
            {
                MessageBox.Show(
                    messageBoxText: message,
                    caption: SoftwareTexts.T_Error,
                    button: MessageBoxButton.OK,
                    icon: MessageBoxImage.Error);
                // Runs only after the user closed the box, so the file delete in the XML case
                // happens after the message was read.
                action?.Invoke();
                
                mreMessageClosed.Set();
            })
            {
                Name = "MsgBoxThread",
            };
            
            // The apartment must be set before Start. Setting it afterwards throws.
            msgThread.SetApartmentState(ApartmentState.STA);
            // A foreground thread keeps the process alive while the message is still shown.
            msgThread.IsBackground = false;
            msgThread.Start(cts.Token);

            // Blocks the caller, during startup the UI thread, until the message thread signals.
            mreMessageClosed.Wait();

            // After the signal, the token source is cancelled, the thread is joined so it has
            // fully finished, and the source is disposed.
            cts.Cancel();
            msgThread.Join();
            cts.Dispose();
        }
    }
}
