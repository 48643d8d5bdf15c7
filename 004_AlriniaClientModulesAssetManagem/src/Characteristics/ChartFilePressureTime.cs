/*
 * Describes a pressure-over-time chart file whose readings are single bytes. It supplies the
 * localization text IDs for its two header settings and both axes, registers labels for sub types
 * 1 and 2, and leaves value conversion to the inherited date/time routine.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;


namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    public class ChartFilePressureTime : ChartFileValuesByte
    {
        #region overrides

        public override string Setting1LabelTxtId => "T_ChartViewerNeu_WritePointerPosition_4400";
        public override string Setting2LabelTxtId => "T_ChartViewerNeu_RingBufferFull_4401";

        public override string AxisTitleTxtId_X => "T_ChartViewer_Time_605";
        public override string AxisTitleTxtId_Y => "T_ChartViewerNeu_Pressure_4420";

        /// <summary>
        /// Overrides the inherited nullable BreakValue; 255 is the largest value a byte reading
        /// from ChartFileValuesByte can hold.
        /// </summary>
        public override int? BreakValue => 255;

        #endregion

        public ChartFilePressureTime(ChartFileHeader header)
            : base(header)
        {
            SubTypesDictionary.Add(1, "T_ChartViewerNeu_AccumulatorPressure_4396");
            SubTypesDictionary.Add(2, "T_ChartViewerNeu_CylinderPresure_4397");
        }

        public List<ChartValueDateTime> GetChartValues(UnitCalculation unitCalculation)
        {
            return GetChartValueDateTimes(unitCalculation);
        }
    }
}
