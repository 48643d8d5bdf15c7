/*
 * Describes a torque-over-travel chart file with byte readings, for one direction of motion chosen
 * by the factory. Readings are scaled by the nominal torque held in header Setting1. The
 * constructor turns that scale into Nm and lbf·ft conversions, which GetValidAxisUnitsY appends to
 * the inherited units. GetTorqueSettingValue goes the other way, converting a setting given in Nm
 * into whichever unit the chart shows.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;


namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    public class ChartFileTorquePosition : ChartFileValuesByte
    {
        #region properties

        /// <summary>
        /// Newton metres to pound-force feet: 1 Nm ≈ 0.7375621 lbf·ft.
        /// </summary>
        private const double _nmToPoundsPerFeetFactor = 0.7375621;

        private readonly UnitCalculation _NmUnitCalculation;
        private readonly UnitCalculation _PoundPerFeetUnitCalculation;

        /// <summary>
        /// Nm per percent point: Setting1 = 250 gives 2.5, so a reading of 40 maps to 100 Nm.
        /// Dividing by 100.0 keeps the result fractional.
        /// </summary>
        private double PercentToNmFactor => Header.Setting1 / 100.0;
        /// <summary>
        /// Inverse of PercentToNmFactor (250 → 0.4). A factor within 0.000001 of zero yields 0
        /// instead of a huge or infinite value.
        /// </summary>
        private double NmToPercentFactor => (Math.Abs(PercentToNmFactor) < 0.000001) ? 0 : 1.0 / PercentToNmFactor;

        #endregion

        #region accessors
        #region public

        public TorquePositionMovingType MovingType { get; }
        public TorquePositionFileType FileType { get; }

        #endregion

        #region overrides

        /// <summary>
        /// 255 overrides the inherited EmptyValue for these byte readings.
        /// </summary>
        public override int? EmptyValue => 255;

        public override string Setting1LabelTxtId => "T_ChartViewerNeu_NominalTorqueNm_4402";
        public override string Setting2LabelTxtId => "T_ChartViewerNeu_TrippingTorqueN_4403";
        public override string Setting3LabelTxtId => "T_ChartViewerNeu_MinimumTrippingTorqueNm_4404";
        public override string Setting4LabelTxtId => "T_ChartViewerNeu_OperatingTime_4405";

        public override string AxisTitleTxtId_X => "T_ChartViewer_Travel_603";
        public override string AxisTitleTxtId_Y => "T_RemoteControlDialog_Torque_306";

        #endregion
        #endregion

        #region initialization

        public ChartFileTorquePosition(TorquePositionMovingType movingType, ChartFileHeader header)
            : base(header)
        {
            MovingType = movingType;
            // The header's FileNumber is cast straight to the enum; C# enum casts do not check the
            // value, so unknown numbers pass through unchanged.
            FileType = (TorquePositionFileType)Header.FileNumber;

            // Add TorquePosition sub types
            SubTypesDictionary.Add((ushort)TorqueFileSubType.Manual1, "T_ChartViewer_FileName_Manual_1");
            SubTypesDictionary.Add((ushort)TorqueFileSubType.Manual2, "T_ChartViewer_FileName_Manual_2");
            SubTypesDictionary.Add((ushort)TorqueFileSubType.Manual3, "T_ChartViewer_FileName_Manual_3");
            SubTypesDictionary.Add((ushort)TorqueFileSubType.Automatic, "T_ChartViewerNeu_Automatic_4414");
            SubTypesDictionary.Add((ushort)TorqueFileSubType.Average, "T_ChartViewerNeu_AutomaticallyAveraged_4415");
            SubTypesDictionary.Add((ushort)TorqueFileSubType.Reference, "T_TorqueProfilesChartViewModel_Reference");
            SubTypesDictionary.Add((ushort)TorqueFileSubType.Comparison, "T_TorqueProfilesChartViewModel_Vergleich");
            SubTypesDictionary.Add((ushort)TorqueFileSubType.AutoMin, "T_ChartViewer_FileName_AutoMin");
            SubTypesDictionary.Add((ushort)TorqueFileSubType.AutoMax, "T_ChartViewer_FileName_AutoMax");
            // Extend chart with profile subtypes
            SubTypesDictionary.Add((ushort)TorqueFileSubType.ProfileLive, "T_ChartViewer_FileName_ProfileLive");
            SubTypesDictionary.Add((ushort)TorqueFileSubType.ProfileMax1, "T_ChartViewer_FileName_ProfileMax1");
            SubTypesDictionary.Add((ushort)TorqueFileSubType.ProfileMax2, "T_ChartViewer_FileName_ProfileMax2");
            SubTypesDictionary.Add((ushort)TorqueFileSubType.ProfileMax3, "T_ChartViewer_FileName_ProfileMax3");
            SubTypesDictionary.Add((ushort)TorqueFileSubType.ProfileMax4, "T_ChartViewer_FileName_ProfileMax4");
            SubTypesDictionary.Add((ushort)TorqueFileSubType.ProfileMaxLimit, "T_ChartViewer_FileName_ProfileMaxLimits");

            _NmUnitCalculation = new UnitCalculation(AxisUnit.Nm, PercentToNmFactor, 0);
            // Both factors are fixed from Setting1 at construction; e.g. Setting1 = 250 gives 2.5
            // Nm and about 1.844 lbf·ft per percent point.
            _PoundPerFeetUnitCalculation = new UnitCalculation(AxisUnit.PoundForceFeet, PercentToNmFactor * _nmToPoundsPerFeetFactor, 0);
        }

        #endregion

        #region methods

        public override List<UnitCalculation> GetValidAxisUnitsY()
        {
            var axisUnits = base.GetValidAxisUnitsY();
            axisUnits.Add(_NmUnitCalculation);
            axisUnits.Add(_PoundPerFeetUnitCalculation);
            return axisUnits;
        }

        /// <summary>
        /// Converts a torque given in Nm into the requested unit. Nm passes through, Percent
        /// multiplies by NmToPercentFactor (100 Nm at Setting1 = 250 gives 40), and PoundForceFeet
        /// multiplies by the fixed constant (100 Nm gives about 73.76).
        /// </summary>
        public double GetTorqueSettingValue(int valueInNm, AxisUnit unit)
        {
            switch (unit)
            {
                case AxisUnit.Nm:
                    return valueInNm;

                case AxisUnit.Percent:
                    return valueInNm * NmToPercentFactor;

                case AxisUnit.PoundForceFeet:
                    return valueInNm * _nmToPoundsPerFeetFactor;

                // Any other AxisUnit, such as Fahrenheit, throws ArgumentOutOfRangeException.
                default:
                    throw new ArgumentOutOfRangeException(nameof(unit), unit, null);
            }
        }

        public List<ChartValueDouble> GetChartValues(UnitCalculation unitCalculation)
        {
            return GetChartValueDoubles(unitCalculation);
        }

        #endregion
    }
}
