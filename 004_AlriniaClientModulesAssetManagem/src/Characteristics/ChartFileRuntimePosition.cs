/*
 * Describes a chart file of unsigned 32-bit running-time readings plotted over travel. The
 * constructor derives a percent scale from header Setting2, and GetValidAxisUnitsY puts it first
 * among the units the base class offers. Callers then pass the chosen unit to GetChartValues.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;


namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    public class ChartFileRuntimePosition : ChartFileValuesUint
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

        public override string AxisTitleTxtId_X => "T_ChartViewer_Travel_603";
        public override string AxisTitleTxtId_Y => "T_ChartViewerNeu_MotorRunningTime_4419";

        #endregion

        #endregion

        #region initialization

        public ChartFileRuntimePosition(ChartFileHeader header)
            : base(header)
        {
            // Percent of the measurement count in Setting2: Setting2 = 400 gives factor 0.25, so a
            // reading of 100 is 25 %. A count of 0 is replaced by 1 (factor 100) so there is no
            // division by zero.
            _percentUnitCalc = new UnitCalculation(AxisUnit.Percent, 100d / (Header.Setting2 == 0 ? 1 : Header.Setting2), 0);
        }

        #endregion

        #region methods

        public override List<UnitCalculation> GetValidAxisUnitsY()
        {
            var axisUnits = base.GetValidAxisUnitsY();
            // Index 0 makes percent the first Y unit offered.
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
