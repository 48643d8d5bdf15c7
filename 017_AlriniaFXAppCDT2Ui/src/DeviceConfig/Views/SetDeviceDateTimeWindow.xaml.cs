/*
 * Sends a view-usage statistics event when the set-date-time window opens and another when it
 * closes. Both events carry the window's Guid, so they can be paired.
 */
using System.Windows;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Common.Statistics.Enums;
using Alrinia.Common.Statistics.Events;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views
{
    public partial class SetDeviceDateTimeWindow : CDT2WindowBase
    {
        public SetDeviceDateTimeWindow()
        {
            this.InitializeComponent();

            this.Loaded += this.OnLoaded;
            this.Closed += this.OnClosed;
        }

        private void OnClosed(object sender, System.EventArgs e)
        {
            // False marks the window as closed.
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.SetDeviceDateTimeWindow, this.Guid.ToString(), false));
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // True marks the window as opened.
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.SetDeviceDateTimeWindow, this.Guid.ToString(), true));
        }
    }
}
