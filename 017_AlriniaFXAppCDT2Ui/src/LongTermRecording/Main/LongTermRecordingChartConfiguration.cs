/*
 * Serializable list of per-chart settings, one entry for each chart in the recording view.
 */
using System;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    [Serializable]
    public class LongTermRecordingChartConfiguration
    {
        public List<LongTermRecordingSingleChartConfiguration> SingleChartConfigurations { get; set; }
    }
}
