/*
 * Describes a chart file of unsigned 32-bit running-time readings spread over torque. The
 * constructor fixes a percent scale from header Setting2, and GetValidAxisUnitsY offers it before
 * the inherited units. GetChartValues delegates conversion to the inherited double routine.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;


namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    public class ChartFileRuntimeTorque : ChartFileValuesUint
    {
        #region properties

        private readonly UnitCalculation _percentUnitCalc;

        #endregion

        #region accesors

        #region overrides

        public override string Setting1LabelTxtId
        {
            get
            {
                // Running time is only available if runtime version is valid
                if (!RuntimeVersionValid)
                {
                    return string.Empty;
                }

                return "T_ChartViewerNeu_RunningTimeS_4399";
            }
        }

        public override string Setting2LabelTxtId => "T_ChartViewerNeu_NumberOfMeasurements_4398";

        public override string AxisTitleTxtId_X => "T_RemoteControlDialog_Torque_306";
        public override string AxisTitleTxtId_Y => "T_ChartViewerNeu_MotorRunningTime_4419";

        #endregion

        #endregion

        #region initialization

        public ChartFileRuntimeTorque(ChartFileHeader header)
            : base(header)
        {
            // Setting2 = 200 gives factor 0.5, so a reading of 30 shows as 15 %; a zero Setting2
            // uses divisor 1 instead of dividing by zero.
            _percentUnitCalc = new UnitCalculation(AxisUnit.Percent, 100d / (Header.Setting2 == 0 ? 1 : Header.Setting2), 0);
        }

        #endregion

        #region methods

        public override List<UnitCalculation> GetValidAxisUnitsY()
        {
            var axisUnits = base.GetValidAxisUnitsY();
            // Placing percent at index 0 makes it the first Y unit in the list.
            axisUnits.Insert(0, _percentUnitCalc);
            return axisUnits;
        }

        public List<ChartValueDouble> GetChartValues(UnitCalculation unitCalculation)
        {
            return GetChartValueDoubles(unitCalculation);
        }

        #endregion
    }
}
