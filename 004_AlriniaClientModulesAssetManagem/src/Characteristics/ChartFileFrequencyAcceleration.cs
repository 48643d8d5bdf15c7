/*
 * Chart of unsigned-integer counts over acceleration classes, plotted as X/Y points through
 * GetChartValueDoubles, with a percent Y unit offered ahead of the file type's own unit.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    // ReSharper disable once InconsistentNaming
    public class ChartFileFrequencyAcceleration : ChartFileValuesUint
    {
        #region Fields

        private readonly UnitCalculation _percentUnitCalc;
        #endregion

        #region Properties

        public override string Setting2LabelTxtId => "T_ChartViewerNeu_NumberOfMeasurements_4398";

        public override string AxisTitleTxtId_X => "T_ChartViewerNeu_Acceleration_4421";

        public override string AxisTitleTxtId_Y => "T_LogViewer_Number_149";

        #endregion  

        #region Konstructor

        public ChartFileFrequencyAcceleration(ChartFileHeader header)
            : base(header)
        {
            // Percent of the Setting2 measurement count: with Setting2 = 200, a count of 50
            // becomes 25.0; Setting2 = 0 divides by 1 instead of zero.
            _percentUnitCalc = new UnitCalculation(AxisUnit.Percent, 100.0 / (Header.Setting2 == 0 ? 1 : Header.Setting2), 0);
        }

        #endregion

        public override List<UnitCalculation> GetValidAxisUnitsY()
        {
            var units = base.GetValidAxisUnitsY();
            // Inserted at index 0 so percent is listed before the base unit.
            units.Insert(0, _percentUnitCalc);

            return units;
        }


        public List<ChartValueDouble> GetChartValues(UnitCalculation unitCalculation)
        {
            return GetChartValueDoubles(unitCalculation);
        }
    }
}
