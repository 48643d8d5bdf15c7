/*
 * Dialog window for selecting a device type that reports view usage to the statistics logger. On
 * load it sends a usage event for the select-devices view with true, and on close the same event
 * with false. Both events carry the text of the window's Guid member.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;

namespace Alrinia.FX.App.CDT2.Ui.Device.Views
{
    /// <summary>
    /// Interaction logic for SelectDeviceTypeWindow.xaml
    /// </summary>
    public partial class SelectDeviceTypeWindow : CDT2WindowBase
    {
        public SelectDeviceTypeWindow()
        {
            InitializeComponent();

            Loaded += OnLoaded;
            Closed += OnClosed;
        }

        private void OnClosed(object sender, EventArgs e)
        {
            // False marks the view as left; Guid is the same member used on load, so both events
            // share one identifier.
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.CDT2_PhysicalDevicesSelectDevices, Guid.ToString(), false));
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.CDT2_PhysicalDevicesSelectDevices, Guid.ToString(), true));
        }
    }
}
