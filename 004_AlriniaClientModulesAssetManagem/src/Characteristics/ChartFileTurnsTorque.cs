/*
 * Supplies the turns-versus-torque chart, naming its axes and setting label through text ids. It
 * adds a percent unit to the Y-axis units that the base class offers. Chart values for a chosen
 * unit come from the base conversion.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    public class ChartFileTurnsTorque : ChartFileValuesUint
    {
        #region properties

        /// <summary>
        /// Built on the first call to GetValidAxisUnitsY and reused afterwards, so its factor
        /// reflects Values as they were at that first call.
        /// </summary>
        private UnitCalculation _percentUnitCalc;

        #endregion

        #region accesors

        #region overrides

        public override string Setting1LabelTxtId => "T_ChartViewerNeu_NumberOfTurns_4409";

        public override string AxisTitleTxtId_X => "T_RemoteControlDialog_Torque_306";
        public override string AxisTitleTxtId_Y => "T_ChartViewerNeu_Turns_4418";

        #endregion

        #endregion

        #region initialization

        public ChartFileTurnsTorque(ChartFileHeader header)
            : base(header)
        {
        }

        #endregion

        #region methods

        public override List<UnitCalculation> GetValidAxisUnitsY()
        {
            var axisUnits = base.GetValidAxisUnitsY();
            var sum = Values.Sum(x => x);
            if (_percentUnitCalc == null)
            {
                // The factor makes values a share of their total: 10, 30 and 60 sum to 100, giving
                // factor 1. A zero sum uses divisor 1, so the division by zero is avoided.
                _percentUnitCalc = new UnitCalculation(AxisUnit.Percent, 100d / (sum == 0 ? 1 : sum), 0);
            }

            // Putting the percent unit at index 0 lists it ahead of the base units.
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
