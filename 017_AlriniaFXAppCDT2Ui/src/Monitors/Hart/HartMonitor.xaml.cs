/*
 * Restores the monitor window's saved position and size from the user settings and writes them
 * back whenever the user moves or resizes it. The constructor applies the stored bounds only when
 * the manual-position flag is set and all four stored values are real numbers; otherwise the
 * window centers on its owner. The move and resize handlers are attached only in Loaded, so size
 * and location changes raised while the window is first laid out are not written back. Each
 * handler reloads the settings, writes its two values plus the manual flag, and saves at once.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.Common.Ui.Window.Base;
using System;
using System.Windows;
namespace Alrinia.FX.App.CDT2.Ui.Monitors.Hart
{
    /// <summary>
    /// Interaktionslogik für HartMonitor.xaml
    /// </summary>
    public partial class HartMonitor : BaseWindow
    {
        public HartMonitor()
        {
            InitializeComponent();

            CDT2Settings settings = ViewModelLocator.Instance.Settings;

            // A NaN in any one of the four values makes the whole stored set unusable, so the
            // window centers rather than applying a partial set of bounds.
            if (settings.UserSettings.HartMonitorWinManualPosition && !double.IsNaN(settings.UserSettings.HartMonitorWinWidth)
                && !double.IsNaN(settings.UserSettings.HartMonitorWinHeight) && !double.IsNaN(settings.UserSettings.HartMonitorWinTop)
                && !double.IsNaN(settings.UserSettings.HartMonitorWinLeft))
            {
                // Manual is required for WPF to honour Top and Left instead of computing its own
                // startup location.
                WindowStartupLocation = WindowStartupLocation.Manual;
                Top = settings.UserSettings.HartMonitorWinTop;
                Left = settings.UserSettings.HartMonitorWinLeft;
                Width = settings.UserSettings.HartMonitorWinWidth;
                Height = settings.UserSettings.HartMonitorWinHeight;
            }
            else
            {
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            SizeChanged += OnSizeChanged;
            LocationChanged += OnLocationChanged;
        }

        private void OnLocationChanged(object sender, EventArgs e)
        {
            var settings = ViewModelLocator.Instance.Settings;
            settings.Reload();
            settings.UserSettings.HartMonitorWinTop = Top;
            settings.UserSettings.HartMonitorWinLeft = Left;
            // The flag alone does not restore the window next time: if only the location was ever
            // saved and the stored size is still NaN, the constructor still centers the window.
            settings.UserSettings.HartMonitorWinManualPosition = true;
            settings.Save();
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var settings = ViewModelLocator.Instance.Settings;
            settings.Reload();
            // ActualWidth and ActualHeight are the rendered size after the change, and the
            // constructor later assigns them to Width and Height.
            settings.UserSettings.HartMonitorWinWidth = ActualWidth;
            settings.UserSettings.HartMonitorWinHeight = ActualHeight;
            settings.UserSettings.HartMonitorWinManualPosition = true;
            settings.Save();
        }
    }
}
