/*
 * Humidity-over-time chart from single-byte values, placed on a time axis ending at the header's
 * save time; byte 255 marks a break and file number 1 maps to a sub-type text id.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    // ReSharper disable once InconsistentNaming
    public class ChartFileHumidityTime : ChartFileValuesByte
    {
        #region Fields
        #endregion

        #region Properties

        public override string Setting1LabelTxtId => "T_ChartViewerNeu_WritePointerPosition_4400";

        public override string Setting2LabelTxtId => "T_ChartViewerNeu_RingBufferFull_4401";

        public override string AxisTitleTxtId_X => "T_ChartViewer_Time_605";

        public override string AxisTitleTxtId_Y => "T_ChartViewer_Humidity_600";

        public override int? BreakValue => 255;

        #endregion  

        #region Konstructor

        public ChartFileHumidityTime(ChartFileHeader header)
            : base(header)
        {
            SubTypesDictionary.Add(1, "T_MaintenanceInfo_MWG_1106");
        }

        #endregion

        /// <summary>
        /// Break bytes become break-flagged points; with no empty marker defined, every other byte
        /// is scaled.
        /// </summary>
        public List<ChartValueDateTime> GetChartValues(UnitCalculation unitCalculation)
        {
            return GetChartValueDateTimes(unitCalculation);
        }
    }
}
