/*
 * Boots the WPF desktop application, shows a splash screen with stepwise progress, loads settings
 * and themes, then opens the main window. The constructor sets up crash handling first: two
 * handlers route any unhandled exception to ShowErrorDialog, and Sentry is started outside debug
 * builds. ShowErrorDialog logs the failure, zips the log files, sends a report to Sentry and shows
 * an error dialog on the UI thread. It then ends the process through ShutDown, the same path a
 * failed settings load takes.
 */
using Alrinia.FX.App.Common.Ui.UserControls.SplashScreen;
using System;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Serialization;
using DevExpress.Xpf.Core;
using Sentry;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Settings;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.About;
using Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError;
using Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError.Schema;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Settings;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Theme;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3
{
    /// <summary>
    ///     Logica di interazione per App.xaml
    /// </summary>
    public partial class App : Application
    {
        public const string ApplicationName = "i-matic Explorer 3";
        /// <summary>
        /// Captured on the thread that constructs the application, so later work from other threads
        /// can be marshalled back to the UI thread.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        private ApplicationSettings _applicationSettings;
        /// <summary>
        /// Lock used only as a reentrancy guard in ShowErrorDialog; it is never released, because
        /// the process exits afterwards.
        /// </summary>
        private readonly object _monitorObj = new object();

        public App()
        {
            // The value is discarded; only the access to the singleton matters here.
            var _ = ImaticAppConfiguration.Instance;
            _dispatcher = Dispatcher.CurrentDispatcher;
            MainThreadHelper.Set(new DispatcherSynchronizationContext(Current.Dispatcher));

            // Subscribe to DispatcherUnhandledException
            DispatcherUnhandledException += OnDispatcherUnhandledException;

            // Subscribe to UnhandledException
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;

            // A pack URI pointing at the Resources folder compiled into this assembly, using the
            // assembly's short name.
            var appImaticExplorerPath = @"pack://application:,,,/" + Assembly.GetExecutingAssembly().GetName().Name + @";component/Resources/";
            if (Modules.Utils.Common.Logic.Info.ApplicationInfo.IsTestVersion)
            {
                IconSelector.IconPath = appImaticExplorerPath + @"imexp3.ico";
            }
            else if (Modules.Utils.Common.Logic.Info.ApplicationInfo.IsDevVersion)
            {
                IconSelector.IconPath = appImaticExplorerPath + @"imexp3.ico";
            }
            else
            {
                IconSelector.IconPath = appImaticExplorerPath + @"imexp3.ico";
            }

            // Init Crash-Reporting with Setry
            if (!Modules.Utils.Common.Logic.Info.ApplicationInfo.IsDebugVersion)
            {
                InitSentry();
            }
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // Theme colors come before the splash because ShowSplash reads ThemeColors.Instance
            // for its text brush.
            InitStatistics();

            SetThemeColors();

            // Create and Open a Splash window.
            ShowSplash();

            // Init Logger to log startup info
            InitLogging();

            _applicationSettings = new ApplicationSettings();

            // InitSettings
            if (!_applicationSettings.InitSettings())
            {
                // ShutDown ends the process through Environment.Exit, so no later startup step
                // runs when settings fail to load.
                ShutDown();
            }
            // Progress runs 10, 20, 40 and 60 as the startup steps finish.
            SplashScreenControllerSingleton.Instance.ViewModel.SetProgress(20);

            // Set DevExpress Theme
            SetDevExpressTheme();

            // Set css colors again in case the user has changed the theme
            SetThemeColors();
            SplashScreenControllerSingleton.Instance.ViewModel.SetProgress(40);

            Log.Info(@"Application started v{0}", ApplicationMetaData.Instance.ApplicationInfoVersion);
            
            base.OnStartup(e);

            SplashScreenControllerSingleton.Instance.ViewModel.SetProgress(60);
            // ClickOnce activation data does not exist on .NET 10, so the command-line arguments are used.
            MainViewModel.Instance.StartupArgs = e.Args;
            // Joins the arguments with "; " for the log, or logs an empty string when there are
            // none.
            Log.Info(@"Startups Args: {0}", MainViewModel.Instance.StartupArgs != null ? string.Join("; ", MainViewModel.Instance.StartupArgs) : String.Empty);

            var mainWindow = new MainWindow();
            MainWindow = mainWindow;

            // True only with a debugger attached and the assembly's folder path containing
            // "RELEASE" in any letter case, for example a path ending in bin\Release.
            var isDebugInReleaseFolder = Debugger.IsAttached && Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path)).ToUpper().Contains("RELEASE");
            if (isDebugInReleaseFolder)
            {
                // The warning is marshalled back through _dispatcher, so it runs only once the UI
                // thread is free, after OnStartup has shown the main window.
                var thread = new Thread(() =>
                {
                    _dispatcher.Invoke(() =>
                    {
                        MessageBoxEx.Show(mainWindow, "Caution!\n\nDebugging in Release branch!", "Debugger", MessageBoxButton.OK, MessageBoxImage.Warning);
                    });
                });
                thread.Start();
            }

            MainWindow.Show();
        }

        private void InitStatistics()
        {
        }

        private void ShowSplash()
        {
            var splashViewModel = SplashScreenControllerSingleton.Instance.ViewModel;

            splashViewModel.Title = "PRIDATRA GmbH - i-matic Explorer 3";
            // Shows the four-part assembly version, such as 3.1.0.0.
            splashViewModel.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            splashViewModel.BackgroundImage = Drawings.SplashScreenImagePridatra;

            // Set Position
            splashViewModel.ProgressPosition = new Thickness(200, 140, 40, 0);
            splashViewModel.TitlePosition = new Thickness(205, 210, 0, 0);
            splashViewModel.VersionPosition = new Thickness(0, 0, 10, 10);
            splashViewModel.TitleFontSize = 14;
            splashViewModel.TitleFontWeight = FontWeights.Normal;
            var brush = new SolidColorBrush(ThemeColors.Instance.Blue500Color);
            // Freezing makes the brush read-only, so it can be shared between two properties and
            // used from other threads.
            brush.Freeze();
            splashViewModel.VersionBrush = brush;
            splashViewModel.TitleBrush = brush;

            splashViewModel.ShowSplash();
            splashViewModel.SetProgress(10);
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // Releases the settings object created in OnStartup before the exit is logged.
            _applicationSettings.Dispose();

            Log.Info("Application closed");
            base.OnExit(e);
        }

        private static void InitLogging()
        {
            Log.Init(SpecialFolders.RoamingLogsPath);
        }

        private static void SetDevExpressTheme()
        {
            // Register custom PridatraTheme
            var pridatraTheme = new Theme("PridatraTheme", "DevExpress.Xpf.Themes.PridatraTheme.v23.2", "Standard Themes")
            {
                AssemblyName = "DevExpress.Xpf.Themes.PridatraTheme.v23.2"
            };
            DevExpress.Xpf.Core.Theme.RegisterTheme(pridatraTheme);

            GlobalTheme.DevExpressThemeName = "PridatraTheme";
        }

        private static void SetThemeColors()
        {
            ThemeColors.Init(ThemeType.PRIDATRA);
        }

        private void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; in that case no dialog is shown.
            var ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                ShowErrorDialog(ex);
            }
        }

        private void OnDispatcherUnhandledException(object sender,
                                                    DispatcherUnhandledExceptionEventArgs e)
        {
            // prevent default unhandled exception processing
            e.Handled = true;

            ShowErrorDialog(e.Exception);
        }

        private void ShowErrorDialog(Exception ex)
        {
            // IsEntered only checks the calling thread, so a nested failure on that thread returns
            // at once. A failure on another thread waits at Enter until the process exits.
            if (Monitor.IsEntered(_monitorObj))
            {
                return;
            }

            Monitor.Enter(_monitorObj);
            // Keeps WPF from shutting down by itself when windows close, so ShutDown below decides
            // when the process ends.
            Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;

            _dispatcher.Invoke(() =>
            {
                Log.Fatal(ex.Message ?? string.Empty, ex);

                string zippedLogFileName = null;
                try
                {
                    zippedLogFileName = LogFilesService.ZipLogFiles();

                    // The report carries extra details when the build is not a release build.
                    var errorReport = ErrorDialog.CreateApplicationReport(new ExceptionInformation(ex), !Modules.Utils.Common.Logic.Info.ApplicationInfo.IsReleaseVersion);
                    if (errorReport != null)
                    {
                        var serializer = new XmlSerializer(typeof(ApplicationErrorReport));
                        using (var sw = new System.IO.StringWriter())
                        {
                            serializer.Serialize(sw, errorReport);
                            var errorText = sw.ToString();

                            SentrySdk.CaptureException(ex, x =>
                            {
                                // The zipped logs are attached only in non-release builds and only
                                // when the zip file exists.
                                if (!Modules.Utils.Common.Logic.Info.ApplicationInfo.IsReleaseVersion && File.Exists(zippedLogFileName) && !String.IsNullOrEmpty(zippedLogFileName))
                                {
                                    x.AddAttachment(zippedLogFileName);
                                }

                                // The error report, serialized to XML, is always attached as
                                // ErrorReport.txt whenever a report was created.
                                x.AddAttachment(Encoding.UTF8.GetBytes(errorText), "ErrorReport.txt");
                            });                            
                        }
                    }
                }
                catch (Exception e)
                {
                    // Failures while zipping logs or reporting are only logged, so the error
                    // dialog is still shown.
                    Log.Warning(e.Message);
                }

                // Shows the inner exception when there is one, otherwise the exception itself,
                // together with the log folder and the zip file name, which may be null.
                var errDialog = new ErrorDialog(ex.InnerException ?? ex, "application-report@vendor.example", Drawings.PridatraLogoNoBorder, SpecialFolders.RoamingLogsPath, zippedLogFileName);
                errDialog.ShowDialog();
            });

            // Reached after the modal dialog closes, so every handled crash ends the process.
            ShutDown();
        }

        private void ShutDown()
        {
            SpecialFolders.DeleteTempFolder();
            Current.Shutdown();
            // Terminates the process at once with exit code 0, even after a crash; the calls
            // before it clean up first.
            Environment.Exit(0);
        }

        private void InitSentry()
        {
            bool sentryDebugMode = false;
            string sentryEnvironment = null;
            // The release tag is the version prefixed with "IMEXP3@".
            string sentryRelease = "IMEXP3@" + ApplicationWideSettings.Instance.ApplicationInfoVersion;

            // Test builds report as "test", dev builds as "dev" with Sentry debug output, and all
            // others as "official".
            if (Modules.Utils.Common.Logic.Info.ApplicationInfo.IsTestVersion)
            {
                sentryEnvironment = "test";
            }
            else if (Modules.Utils.Common.Logic.Info.ApplicationInfo.IsDevVersion)
            {
                sentryDebugMode = true;
                sentryEnvironment = "dev";
            }
            else
            {
                sentryEnvironment = "official";
            }

            bool sendUserNameAndIP = false;
            var domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
            // User name and IP address are sent only when the machine's network domain name
            // contains a fixed substring; a null domain counts as no match.
            if (domainName?.ToLower().Contains("alrinia") ?? false)
            {
                sendUserNameAndIP = true;
            }

            SentrySdk.Init(o =>
            {
                o.Dsn = "https://SENTRY_PUBLIC_KEY@sentry.example/SENTRY_PROJECT_ID";
                o.Debug = sentryDebugMode;
                // A rate of 1.0 samples every transaction.
                o.TracesSampleRate = 1.0;
                o.StackTraceMode = StackTraceMode.Enhanced;
                // Global mode shares one scope across all threads, as suits a desktop client.
                o.IsGlobalModeEnabled = true;
                o.DiagnosticLevel = SentryLevel.Debug;
                o.Environment = sentryEnvironment;
                o.Release = sentryRelease;
                o.SendDefaultPii = sendUserNameAndIP; //send Username and IPAddress to Sentry
            });
        }
    }
}
