/*
 * Serializable settings for one chart: its plot type and the ids of the data objects it shows.
 */
using System;
using System.Collections.Generic;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    [Serializable]
    public class LongTermRecordingSingleChartConfiguration
    {
        public PlotType PlotType { get; set; }

        public List<string> DataObjectIds { get; set; }
    }
}
