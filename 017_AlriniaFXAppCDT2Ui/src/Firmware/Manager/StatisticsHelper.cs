using System;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Manager
{
    /// <summary>
    /// View usage statistics of the firmware download dialog that the firmware manager opens: one
    /// event when it opens and one when it closes, both naming the window instance by its Guid.
    /// </summary>
    public static class StatisticsHelper
    {
        public static void SendViewOpenStatisticsEvent(Guid viewInstance)
        {
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.FirmwareDownloadManager, viewInstance.ToString(), true));
        }

        public static void SendViewCloseStatisticsEvent(Guid viewInstance)
        {
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.FirmwareDownloadManager, viewInstance.ToString(), false));
        }
    }
}
