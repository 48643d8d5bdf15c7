/*
 * Describes a temperature-over-time chart file with signed byte readings. The constructor
 * registers labels for five sub types and builds a Fahrenheit conversion. GetValidAxisUnitsY
 * appends that conversion after the inherited units, and GetChartValues converts through the
 * inherited date/time routine.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;


namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    public class ChartFileTemperatureTime : ChartFileValuesSByte
    {
        #region models

        /// <summary>
        /// Numeric sub type codes; each is cast to ushort to serve as a SubTypesDictionary key.
        /// </summary>
        public enum SubType
        {
            Control = 1,
            MWG = 2,
            Motor = 3,
            Gear = 4,
            LCB = 5
        }

        #endregion

        #region properties

        private readonly UnitCalculation _percentUnitCalc;

        #endregion

        #region overrides
        public override string Setting1LabelTxtId => "T_ChartViewerNeu_WritePointerPosition_4400";
        public override string Setting2LabelTxtId => "T_ChartViewerNeu_RingBufferFull_4401";

        public override string AxisTitleTxtId_X => "T_ChartViewer_Time_605";
        public override string AxisTitleTxtId_Y => "T_ChartViewer_Temperature_599";

        /// <summary>
        /// -128 is the lowest value an sbyte reading can hold.
        /// </summary>
        public override int? BreakValue => -128;
        #endregion

        #region initialization

        public ChartFileTemperatureTime(ChartFileHeader header)
            : base(header)
        {
            SubTypesDictionary.Add((ushort)SubType.Control, "T_ChartViewerNeu_ActuatorControls_4393");
            SubTypesDictionary.Add((ushort)SubType.MWG, "T_MaintenanceInfo_MWG_1106");
            SubTypesDictionary.Add((ushort)SubType.Motor, "T_ProductKey_Motor_3531");
            SubTypesDictionary.Add((ushort)SubType.Gear, "T_ProductKey_Gearbox_3526");
            // The LCB entry uses the literal text "LCB" rather than a text ID.
            SubTypesDictionary.Add((ushort)SubType.LCB, "LCB");

            // Factor 1.8 and offset 32 match °F = °C × 1.8 + 32 when applied as value × Factor +
            // Offset; e.g. 25 gives 77.
            _percentUnitCalc = new UnitCalculation(AxisUnit.Fahrenheit, 1.8, 32);
        }

        #endregion

        public override List<UnitCalculation> GetValidAxisUnitsY()
        {
            var axisUnits = base.GetValidAxisUnitsY();
            axisUnits.Add(_percentUnitCalc);
            return axisUnits;
        }

        public List<ChartValueDateTime> GetChartValues(UnitCalculation unitCalculation)
        {
            return GetChartValueDateTimes(unitCalculation);
        }
    }
}
