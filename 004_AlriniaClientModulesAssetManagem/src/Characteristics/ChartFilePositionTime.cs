/*
 * Position-over-time chart from 16-bit values, with 9999 as break and 8888 as empty marker. It
 * offers percent ahead of the file type's unit and maps file numbers 1 and 2 to actual and
 * setpoint sub-types. It also builds a raw date series that stops at the first break.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    // ReSharper disable once InconsistentNaming
    public class ChartFilePositionTime : ChartFileValuesUshort
    {
        #region Fields

        private readonly UnitCalculation _percentUnitCalc;

        #endregion

        #region Properties

        public override string Setting1LabelTxtId => "T_ChartViewerNeu_WritePointerPosition_4400";

        public override string Setting2LabelTxtId => "T_ChartViewerNeu_RingBufferFull_4401";

        public override string AxisTitleTxtId_X => "T_ChartViewer_Time_605";

        public override string AxisTitleTxtId_Y => "T_ChartViewer_Travel_603";

        public override int? BreakValue => 9999;

        public override int? EmptyValue => 8888;

        #endregion

        #region Konstructor

        public ChartFilePositionTime(ChartFileHeader header)
            : base(header)
        {
            SubTypesDictionary.Add(1, "T_ChartViewerNeu_ACTUALPosition_4394");
            SubTypesDictionary.Add(2, "T_ChartViewerNeu_SETPOINTPosition_4395");

            // Raw values are in tenths of a percent: 1000 gives 100.0.
            _percentUnitCalc = new UnitCalculation(AxisUnit.Percent, 0.1, 0);
        }

        #endregion

        public override List<UnitCalculation> GetValidAxisUnitsY()
        {
            var units = base.GetValidAxisUnitsY();
            units.Insert(0, _percentUnitCalc);

            return units;
        }

        /// <summary>
        /// Walks Values from the start, with timestamps beginning at SaveTime minus one step per
        /// value. The full count sets the start, so ending the list at a break does not shift the
        /// first timestamp. Empty markers keep their slot with a null value.
        /// </summary>
        public List<KeyValuePair<DateTime, ushort?>> GetValidDateSeries()
        {
            var validDateSeries = new List<KeyValuePair<DateTime, ushort?>>();

            var currentValidDate = Header.SaveTime - GetTimeSpan(Values.Count);
            var stepping = GetTimeSpan(1);

            foreach (var value in Values)
            {
                ushort? curValue = value;

                if (BreakValue == value)
                {
                    return validDateSeries;
                }

                if (EmptyValue == value)
                {
                    curValue = null;
                }

                validDateSeries.Add(new KeyValuePair<DateTime, ushort?>(currentValidDate, curValue));
                currentValidDate = currentValidDate.Add(stepping);
            }

            return validDateSeries;
        }

        public List<ChartValueDateTime> GetChartValues(UnitCalculation unitCalculation)
        {
            return GetChartValueDateTimes(unitCalculation);
        }

        /// <summary>
        /// Same seconds and minutes rule as the private helper in ChartFile, which this class
        /// cannot call; other units give zero.
        /// </summary>
        private TimeSpan GetTimeSpan(int steppingCount)
        {
            if (Header.FileType.GetXAxisUnit() == AxisUnit.Seconds)
            {
                return new TimeSpan(0, 0, (int) Header.SteppingXAxis*steppingCount);
            }

            if (Header.FileType.GetXAxisUnit() == AxisUnit.Minutes)
            {
                return new TimeSpan(0, (int) Header.SteppingXAxis*steppingCount, 0);
            }

            return TimeSpan.Zero;
        }

        #region SubTypes

        /// <summary>
        /// Numbers match the SubTypesDictionary keys set in the constructor.
        /// </summary>
        public enum SubType
        {
            ActualPosition = 1,
            SetpointPosition = 2
        }

        #endregion
    }
}
