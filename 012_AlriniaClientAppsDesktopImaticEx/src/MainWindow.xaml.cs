/*
 * Code-behind for the main window, which finishes application startup once the window has loaded.
 * On load it completes and closes the splash screen, then queues work at Loaded priority. That
 * work brings the window to the front, refreshes thread cultures, records the accepted legal text
 * versions and optionally checks for updates. Finally it sends an app-start statistics event whose
 * device details are gathered partly on the UI thread and partly in a background task. Closing the
 * window deletes the temporary folder.
 */
using Alrinia.FX.App.Common.Ui.UserControls.SplashScreen;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.Core.Common.Logic.Base.InternetConnection;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Settings;
using DevExpress.Xpf.Core.Native;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Properties;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Application = System.Windows.Application;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3;

public partial class MainWindow : BaseWindow
{
    public MainWindow()
    {
        InitializeComponent();

        Loaded += MainWindowOnloaded;
        Closing += MainWindowOnClosing;

        ((MainViewModel)DataContext).View = this;
    }

    private void MainWindowOnClosing(object? sender, CancelEventArgs e)
    {
        SpecialFolders.DeleteTempFolder();
    }

    private void MainWindowOnloaded(object sender, RoutedEventArgs e)
    {
        SplashScreenControllerSingleton.Instance.ViewModel.SetProgress(100);
        SplashScreenControllerSingleton.Instance.ViewModel.CloseSplash();

        // Runs at Loaded priority after the handler returns, so the window is fully loaded before
        // the steps below.
        Dispatcher?.BeginInvoke(new Action(async () =>
                                {
                                    Activate();
                                    // Toggling Topmost on and then off raises the window above
                                    // others without leaving it permanently topmost.
                                    Topmost = true;
                                    Topmost = false;
                                    Focus();

                                    LocalizationService.Instance.UpdateThreadCultures();

                                    CheckLegalTextsAcceptanceState();
                                    // Update checks run only in non-debug builds when the
                                    // UpdateCheckEnabled setting is true. Single requires exactly
                                    // one such setting. The check is awaited, so the startup event
                                    // is sent after it completes.
                                    if (!ApplicationInfo.IsDebugVersion && (SettingsManager.Instance
                                            .Settings.Single(
                                                                    x => x.SettingType == SettingType.UpdateCheckEnabled)
                                            as BooleanUiSetting)?.Value == true)
                                        await MainViewModel.Instance.CheckForApplicationUpdates();
                                    SendAppStartupLogEvent();
                                })
                              , DispatcherPriority.Loaded);
    }

    private void CheckLegalTextsAcceptanceState()
    {
        var acceptedVersionTermsOfUse = Properties.Settings.Default.AcceptedVersionTermsOfUse;
        var acceptedVersionPrivacyPolicy = Properties.Settings.Default.AcceptedVersionPrivacyPolicy;

        var legalTextsService = ServiceProvider.Instance.LegalTextsService;
        // The service compares the stored accepted versions with the current texts and returns the
        // current hashes through the out parameters.
        legalTextsService.CheckAcceptanceState(acceptedVersionTermsOfUse, acceptedVersionPrivacyPolicy, this,
                                               out var termsOfUseHash, out var privacyPolicyHash);

        var saveSettingsNeeded = false;
        if (termsOfUseHash != acceptedVersionTermsOfUse)
        {
            Properties.Settings.Default.AcceptedVersionTermsOfUse = termsOfUseHash;
            saveSettingsNeeded = true;
        }

        if (privacyPolicyHash != acceptedVersionPrivacyPolicy)
        {
            Properties.Settings.Default.AcceptedVersionPrivacyPolicy = privacyPolicyHash;
            saveSettingsNeeded = true;
        }

        // Settings are written once, only if at least one hash changed.
        if (saveSettingsNeeded)
            Properties.Settings.Default.Save();
    }

    private void SendAppStartupLogEvent()
    {
        // Captured on the UI thread, before the background task runs.
        var culture = CultureInfo.CurrentUICulture;
        // Fallback kept when no preferred connection type setting exists.
        var preferredConnectionType = (ConnectionType)255;

        var connectionTypeSetting = SettingsManager.Instance.GetSetting(SettingType.PreferredConnectionType)
                                    as EnumUiSetting;
        if (connectionTypeSetting != null)
            preferredConnectionType = (ConnectionType)connectionTypeSetting.Value.Tag!;

        var displayResolution = "";
        var displaySizeInInch = "";
        try
        {
            var dpi = DevExpress.Xpf.Core.Native.ScreenHelper.CurrentDpi;
            var screenFrom = Alrinia.FX.App.Common.Ui.Window.Layout.ScreenHelper.GetScreenFrom(this);
            // Working area size is formatted with no decimals and invariant culture. For example,
            // 1920 by 1040 becomes "1920x1040".
            displayResolution = screenFrom.WorkingArea.Width.ToString("f0", CultureInfo.InvariantCulture) +
                                "x" +
                                screenFrom.WorkingArea.Height.ToString("f0", CultureInfo.InvariantCulture);

            // Calc diagonal size 
            var sizeInInch = Math.Sqrt(Math.Pow(screenFrom.WorkingArea.Width, 2) +
                                       Math.Pow(screenFrom.WorkingArea.Height, 2))
                             / dpi;
            // The diagonal is the pixel diagonal divided by dpi, rounded to one decimal. For
            // example, 1920 by 1080 at 96 dpi gives sqrt(3686400+1166400) ≈ 2202.9, which divided
            // by 96 is ≈ 22.95, shown as "22.9".
            displaySizeInInch = Math.Round(sizeInInch, 1).ToString("f1", CultureInfo.InvariantCulture);
        }
        catch (Exception e)
        {
            // On failure the error is logged and both display strings stay empty.
            Log.Error(e);
        }

        // Network and WMI lookups run off the UI thread. Nothing awaits this task.
        Task.Run(
            async () =>
            {
                var aumanetAvailable = await InternetConnectionObserver.Instance.IsAumanetAvailable();

                var manufacturer = string.Empty;
                var model = string.Empty;

                try
                {
                    var managementClass = new ManagementClass("Win32_ComputerSystem");

                    if (managementClass.GetInstances().Count > 0)
                    {
                        // Takes the first computer system instance with both manufacturer and
                        // model non-empty. Otherwise the values from the last instance read
                        // remain.
                        foreach (var o in managementClass.GetInstances())
                        {
                            var managementObject = o as ManagementObject;
                            if (managementObject != null)
                            {
                                manufacturer = managementObject["Manufacturer"].ToString();
                                model = managementObject["Model"].ToString();

                                if (!string.IsNullOrEmpty(manufacturer) && !string.IsNullOrEmpty(model))
                                    break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                AlriniaStatisticsLogger.SendEvent(new AppStartEvent(
                                                   ApplicationWideSettings.Instance.ApplicationInfoVersion,
                                                   culture.TwoLetterISOLanguageName,
                                                   aumanetAvailable,
                                                   displaySizeInInch,
                                                   displayResolution,
                                                   ConvertConnectionType(preferredConnectionType),
                                                   Environment.OSVersion.VersionString,
                                                   manufacturer,
                                                   model,
                                                   SettingsManager.Instance.GetCurrentValue(
                                                                                            SettingType.PreferredDevice)
                                               ));

                Log.Info(
                         aumanetAvailable
                             ? "Current user is connected to AUMAnet"
                             : "Current user is NOT connected to AUMAnet");
            });
    }

    private static AlriniaConnectionMedium ConvertConnectionType(ConnectionType connectionType)
    {
        // Maps each connection type one to one onto the statistics medium, with TestConnection
        // reported as DummyDevice and Virtual as File. Any other value throws
        // ArgumentOutOfRangeException.
        return connectionType switch
        {
            ConnectionType.Unknown => AlriniaConnectionMedium.None,
            ConnectionType.NetworkDiscovery => AlriniaConnectionMedium.NetworkDiscovery,
            ConnectionType.Bluetooth => AlriniaConnectionMedium.Bluetooth,
            ConnectionType.BluetoothLE => AlriniaConnectionMedium.BluetoothLE,
            ConnectionType.Serial => AlriniaConnectionMedium.Serial,
            ConnectionType.SerialInfrared => AlriniaConnectionMedium.SerialInfrared,
            ConnectionType.Ethernet => AlriniaConnectionMedium.Ethernet,
            ConnectionType.TestConnection => AlriniaConnectionMedium.DummyDevice,
            ConnectionType.Virtual => AlriniaConnectionMedium.File,
            _ => throw new ArgumentOutOfRangeException(nameof(connectionType), connectionType, null)
        };
    }
}
