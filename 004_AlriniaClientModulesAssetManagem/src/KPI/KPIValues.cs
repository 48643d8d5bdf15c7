using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using System;
using System.Linq;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI
{
    /// <summary>
    /// Represents kpi values for an device operational data.
    /// </summary>
    public class KPIValues
    {
        /// <summary>
        /// Threshold in starts per hour from which the assumed operating mode changes from <see cref="OperatingMode.OpenCloseDuty"/> to <see cref="OperatingMode.ModulatingDuty"/>.
        /// </summary>
        private const int OPERATING_MODE_THRESHOLD = 60;

        /// <summary>
        /// Gets the flag if current device operational data are valid.
        /// </summary>
        public bool IsValid { get; }

        /// <summary>
        /// Returns the timestamp that gives information regarding when the snapshot was taken.
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Gets or sets information when the analysis was started.
        /// </summary>
        public DateTime AnalyseStart { get; set; }

        /// <summary>
        /// Gets or sets information when the analysis was ended.
        /// </summary>
        public DateTime AnalyseEnd { get; set; }

        /// <summary>
        /// Gets the detected operation mode for max usage
        /// </summary>
        public KPIValue<KPIOperatingMode> MaxDetectedKpiOperatingMode => GetDetectedOpMode(MaxDetectedOperatingMode, MaxMotorRunningTimePerHour);

        /// <summary>
        /// Gets the detected operation mode for median usage
        /// </summary>
        public KPIValue<KPIOperatingMode> MedianDetectedKpiOperatingMode => GetDetectedOpMode(MedianDetectedOperatingMode, MedianMotorRunningTimePerHour);

        #region StrokesData for KPI's

        /// <summary>
        /// (KPI) Max motor running time per hour within the last 12 months in milliseconds.
        /// </summary>
        public KPIDateCoupleValue<TimeSpan> MaxMotorRunningTimePerHour { get; set; } = new KPIDateCoupleValue<TimeSpan>(KPIOrigin.None);

        /// <summary>
        /// Operating hours in hh:mm:ss.
        /// </summary>
        public KPIValue<TimeSpan> OperatingHours { get; set; } = new KPIValue<TimeSpan>(KPIOrigin.None);

        /// <summary>
        /// Current torque [%] in the full movement (0,1...100).
        /// </summary>
        public KPIPhysicalValue<UInt16> MeanTorqueValue { get; set; } = new KPIPhysicalValue<UInt16>(KPIOrigin.None);

        /// <summary>
        /// Current thermal faults count.
        /// </summary>
        public KPIValue<uint> ThermalFaultsCount { get; set; } = new KPIValue<uint>(KPIOrigin.None);

        /// <summary>
        /// Current tripping torque faults count (close).
        /// </summary>
        public KPIValue<uint> TorqueFaultsClose { get; set; } = new KPIValue<uint>(KPIOrigin.None);

        /// <summary>
        /// Current tripping torque faults count (open).
        /// </summary>
        public KPIValue<uint> TorqueFaultsOpen { get; set; } = new KPIValue<uint>(KPIOrigin.None);

        /// <summary>
        /// Current limit switch trippings count (close).
        /// </summary>
        public KPIValue<uint> LimitSwitchTrippingsClose { get; set; } = new KPIValue<uint>(KPIOrigin.None);

        /// <summary>
        /// Current limit switch trippings count (open).
        /// </summary>
        public KPIValue<uint> LimitSwitchTrippingsOpen { get; set; } = new KPIValue<uint>(KPIOrigin.None);

        /// <summary>
        /// Current intermediate torque switch trippings count (close).
        /// </summary>
        public KPIValue<uint> TorqueSwitchTrippingsClose { get; set; } = new KPIValue<uint>(KPIOrigin.None);

        /// <summary>
        /// Current intermediate torque switch trippings count (open).
        /// </summary>
        public KPIValue<uint> TorqueSwitchTrippingsOpen { get; set; } = new KPIValue<uint>(KPIOrigin.None);

        /// <summary>
        /// Current total time in milliseconds with torque-related or misdirected warning 1.
        /// </summary>
        public KPIPhysicalValue<double> OnTimeWarning1 { get; set; } = new KPIPhysicalValue<double>(KPIOrigin.None);

        /// <summary>
        /// Current total time in milliseconds with any warning (except on time warnings).
        /// </summary>
        public KPIPhysicalValue<double> OnTimeWarning2 { get; set; } = new KPIPhysicalValue<double>(KPIOrigin.None);

        /// <summary>
        /// Number of starts due to power supply.
        /// </summary>
        public KPIValue<uint> SystemStartsCount { get; set; } = new KPIValue<uint>(KPIOrigin.None);

        /// <summary>
        /// Max temperature value of the temperature sensor in the control unit.
        /// </summary>
        public KPIPhysicalValue<Int16> MaxTempControls { get; set; } = new KPIPhysicalValue<Int16>(KPIOrigin.None);

        /// <summary>
        /// Min temperature value of the temperature sensor in the control unit.
        /// </summary>
        public KPIPhysicalValue<Int16> MinTempControls { get; set; } = new KPIPhysicalValue<Int16>(KPIOrigin.None);

        /// <summary>
        /// Max temperature value of the temperature sensor in the motor.
        /// </summary>
        public KPIPhysicalValue<Int16> MaxTempMWG { get; set; } = new KPIPhysicalValue<Int16>(KPIOrigin.None);

        /// <summary>
        /// Min temperature value of the temperature sensor in the motor.
        /// </summary>
        public KPIPhysicalValue<Int16> MinTempMWG { get; set; } = new KPIPhysicalValue<Int16>(KPIOrigin.None);

        /// <summary>
        /// Max vibration acceleration in g units (0.1g = 1 unit).
        /// </summary>
        public KPIPhysicalValue<double> MaxVibration { get; set; } = new KPIPhysicalValue<double>(KPIOrigin.None);

        /// <summary>
        /// Motor operating time in opening direction.
        /// </summary>
        public KPIValue<TimeSpan> MotorStrokeOperatingTimeOpen { get; set; } = new KPIValue<TimeSpan>(KPIOrigin.None);

        /// <summary>
        /// Motor operating time in closing direction.
        /// </summary>
        public KPIValue<TimeSpan> MotorStrokeOperatingTimeClose { get; set; } = new KPIValue<TimeSpan>(KPIOrigin.None);

        /// <summary>
        /// Calculated and virtual full strokes.
        /// </summary>
        public KPIPhysicalValue<double> FullStrokeEquivalent { get; set; } = new KPIPhysicalValue<double>(KPIOrigin.None);

        /// <summary>
        /// Is calculated like
        ///  (TotalHoursSinceLastMaintenance * 60 / 720) + CycleCountAlrinia5errSinceLastMaintenance + (CycleCountAlrinia1400SinceLastMaintenance + CycleCountAlrinia1500SinceLastMaintenance)
        /// </summary>
        public KPIPhysicalValue<double> ValveCycleCount { get; set; } = new KPIPhysicalValue<double>(KPIOrigin.None);

        /// <summary>
        /// (Name: FirmwareVersion) Returns the current FW version.
        /// </summary>
        public KPIValue<string> FirmwareVersion { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: TorqueSwitchingCloseSetpoint) Return the current tripping torque close
        /// </summary>
        public KPIPhysicalValue<UInt16> TrippingTorqueClose { get; set; } = new KPIPhysicalValue<UInt16>(KPIOrigin.None);

        /// <summary>
        /// (Name: TorqueSwitchingOpenSetpoint) Return the current tripping torque open
        /// </summary>
        public KPIPhysicalValue<UInt16> TrippingTorqueOpen { get; set; } = new KPIPhysicalValue<UInt16>(KPIOrigin.None);

        /// <summary>
        /// (Name: DeviceRunSetupSettingsEndPositionTypeCloseSetting) [INFO] Returns the end position setting for Close position
        /// </summary>
        public KPIValue<TranslatableString> TypeOfEndPositionClosed { get; set; } = new KPIValue<TranslatableString>(KPIOrigin.None);

        /// <summary>
        /// (Name: DeviceRunSetupSettingsEndPositionTypeOpenSetting) [INFO] Returns the end position setting for Open position
        /// </summary>
        public KPIValue<TranslatableString> TypeOfEndPositionOpened { get; set; } = new KPIValue<TranslatableString>(KPIOrigin.None);

        /// <summary>
        /// (Name: Close) [INFO] Returns the closing rotation direction
        /// </summary>
        public KPIValue<TranslatableString> ClosingRotation { get; set; } = new KPIValue<TranslatableString>(KPIOrigin.None);

        /// <summary>
        /// (Name: ProfibusIdentNumber) [INFO] Returns the ALRINIA profibus DP identnumber.
        /// </summary>
        public KPIValue<TranslatableString> ProfibusIdentNumber { get; set; } = new KPIValue<TranslatableString>(KPIOrigin.None);

        /// <summary>
        /// (Name: DP1SlaveAddress) [INFO] Returns the profibus DP slave address 1.
        /// </summary>
        public KPIPhysicalValue<ushort> DP1SlaveAddress { get; set; } = new KPIPhysicalValue<ushort>(KPIOrigin.None);

        /// <summary>
        /// (Name: DP2SlaveAdress) [INFO] Returns the profibus DP slave address 2.
        /// </summary>
        public KPIPhysicalValue<ushort> DP2SlaveAddress { get; set; } = new KPIPhysicalValue<ushort>(KPIOrigin.None);

        /// <summary>
        /// (Name: MD1IdentNumberSettings) [INFO] Returns the profibus MD slave address 1.
        /// </summary>
        public KPIPhysicalValue<ushort> MD1SlaveAddress { get; set; } = new KPIPhysicalValue<ushort>(KPIOrigin.None);

        /// <summary>
        /// (Name: MD2IdentNumberSettings) [INFO] Returns the profibus MD slave address 2.
        /// </summary>
        public KPIPhysicalValue<ushort> MD2SlaveAddress { get; set; } = new KPIPhysicalValue<ushort>(KPIOrigin.None);

        /// <summary>
        /// (Name: FieldbusSettingsProfinetIPAddress) [INFO] Returns the profinet IP address.
        /// </summary>
        public KPIValue<string> ProfinetIpAddress { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ProfinetDeviceNameSetting) [INFO] Returns the profinet device name string.
        /// </summary>
        public KPIValue<string> ProfinetDeviceName { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: AvailableBus) [INFO] Returns the current bus connection.
        /// </summary>
        public KPIValue<TranslatableString> AvailableBus { get; set; } = new KPIValue<TranslatableString>(KPIOrigin.None);

        /// <summary>
        /// (Name: AdditionalSettingsIdleTime) [INFO] Returns the current idle time setting.
        /// </summary>
        public KPIPhysicalValue<decimal> IdleTime { get; set; } = new KPIPhysicalValue<decimal>(KPIOrigin.None);

        /// <summary>
        /// (Name: AdditionalSettingsReversingPrevention) [INFO] Returns the current reversing prevention setting.
        /// </summary>
        public KPIPhysicalValue<decimal> ReversingPrevention { get; set; } = new KPIPhysicalValue<decimal>(KPIOrigin.None);

        /// <summary>
        /// (Name: AdditionalSettingsSetpointToleranceOpen) [INFO] Returns the current setpoint tolerance open setting.
        /// </summary>
        public KPIPhysicalValue<decimal> SetpointToleranceOpen { get; set; } = new KPIPhysicalValue<decimal>(KPIOrigin.None);

        /// <summary>
        /// (Name: AdditionalSettingsSetpointToleranceClose) [INFO] Returns the current setpoint tolerance close setting.
        /// </summary>
        public KPIPhysicalValue<decimal> SetpointToleranceClose { get; set; } = new KPIPhysicalValue<decimal>(KPIOrigin.None);

        /// <summary>
        /// (Name: ProductionDate) [INFO] Returns the current product production date.
        /// </summary>
        public KPIValue<string> ProductionDate { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ProductName) [INFO] Returns the current product name.
        /// </summary>
        public KPIValue<string> ProductName { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveManufacturer) [INFO] Returns the current valve manufacturer
        /// </summary>
        public KPIValue<string> ValveManufacturer { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveType) [INFO] Returns the current valve type
        /// </summary>
        public KPIValue<string> ValveType { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveSerialNumber) [INFO] Returns the current valve serial number
        /// </summary>
        public KPIValue<string> ValveSerialNumber { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveProductionDate) [INFO] Returns the current valve production date
        /// </summary>
        public KPIValue<string> ValveProductionDate { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveCommissioningDate) [INFO] Returns the current valve commissioning date
        /// </summary>
        public KPIValue<string> ValveCommissioningDate { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveNominalTorque) [INFO] Returns the current valve nominal torque
        /// </summary>
        public KPIValue<string> ValveNominalTorque { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveServiceContact) [INFO] Returns the current valve service contact
        /// </summary>
        public KPIValue<string> ValveServiceContact { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveMaxPermissibleTorque) [INFO] Returns the current valve max permissible torque
        /// </summary>
        public KPIValue<string> ValveMaxPermissibleTorque { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveNominalDiameter) [INFO] Returns the current valve nominal diameter
        /// </summary>
        public KPIValue<string> ValveNominalDiameter { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveCompressionStage) [INFO] Returns the current valve compression stage
        /// </summary>
        public KPIValue<string> ValveCompressionStage { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValvePressureTemperatureClass) [INFO] Returns the current valve pressure / temperature class
        /// </summary>
        public KPIValue<string> ValvePressureTemperatureClass { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveStrokesUntilNextMaintenance) [INFO] Returns the current valve strokes until next maintenance
        /// </summary>
        public KPIValue<string> ValveStrokesUntilNextMaintenance { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveOperatingPressure) [INFO] Returns the current valve operating pressure
        /// </summary>
        public KPIValue<string> ValveOperatingPressure { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveMedium) [INFO] Returns the current valve medium
        /// </summary>
        public KPIValue<string> ValveMedium { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveMaxFlowRate) [INFO] Returns the current valve max flow rate
        /// </summary>
        public KPIValue<string> ValveMaxFlowRate { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveOperatingTemperature) [INFO] Returns the current valve operating temperature
        /// </summary>
        public KPIValue<string> ValveOperatingTemperature { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveFlangeSize) [INFO] Returns the current valve flange size
        /// </summary>
        public KPIValue<string> ValveFlangeSize { get; set; } = new KPIValue<string>(KPIOrigin.None);

        /// <summary>
        /// (Name: ValveOverallLength) [INFO] Returns the current valve overall length
        /// </summary>
        public KPIValue<string> ValveOverallLength { get; set; } = new KPIValue<string>(KPIOrigin.None);

        #endregion

        #region Event Log Analysis for KPI's

        /// <summary>
        /// (KPI) Amount of the analyzable time span.
        /// </summary>
        public KPIPhysicalValue<double> AnalyzablePercentage { get; set; } = new KPIPhysicalValue<double>(KPIOrigin.None);

        /// <summary>
        /// (KPI) Amount of time the device was running.
        /// </summary>
        public KPIPhysicalValue<double> UptimePercentage { get; set; } = new KPIPhysicalValue<double>(KPIOrigin.None);

        /// <summary>
        /// Current motor starts.
        /// </summary>
        public KPIValue<uint> MotorStarts { get; set; } = new KPIValue<uint>(KPIOrigin.None);

        /// <summary>
        /// (KPI) Max motor starts per hour within the last 12 months.
        /// </summary>
        public KPIDateCoupleValue<int> MaxMotorStartsPerHour { get; set; } = new KPIDateCoupleValue<int>(KPIOrigin.None);

        /// <summary>
        /// (KPI) Max detected operating mode depending on the max motor starts per hour.
        /// </summary>
        public KPIValue<OperatingMode> MaxDetectedOperatingMode { get; set; } = new KPIValue<OperatingMode>(KPIOrigin.None);

        /// <summary>
        /// Median motor starts per hour within the last 12 months.
        /// </summary>
        public KPIDateCoupleValue<int> MedianMotorStartsPerHour { get; set; } = new KPIDateCoupleValue<int>(KPIOrigin.None);

        /// <summary>
        /// (KPI) Median motor running time per hour within the last 12 months in milliseconds.
        /// </summary>
        public KPIDateCoupleValue<TimeSpan> MedianMotorRunningTimePerHour { get; set; } = new KPIDateCoupleValue<TimeSpan>(KPIOrigin.None);

        /// <summary>
        /// (KPI) Median detected operating mode depending on the median/max motor starts per hour.
        /// </summary>
        public KPIValue<OperatingMode> MedianDetectedOperatingMode { get; set; } = new KPIValue<OperatingMode>(KPIOrigin.None);

        /// <summary>
        /// Current motor running time within timespan (hh:mm:ss).
        /// </summary>
        public KPIValue<TimeSpan> MotorRunTime { get; set; } = new KPIValue<TimeSpan>(KPIOrigin.None);

        /// <summary>
        /// Current motor break time within timespan (hh:mm:ss).
        /// </summary>
        public KPIPhysicalValue<TimeSpan> MotorBreakTime { get; set; } = new KPIPhysicalValue<TimeSpan>(KPIOrigin.None);

        /// <summary>
        /// (KPI) Count of switching phase change.
        /// </summary>
        public KPIPhysicalValue<int> RotationDirectionIncorrectCount { get; set; } = new KPIPhysicalValue<int>(KPIOrigin.None);

        /// <summary>
        /// (KPI) Most frequent occurred error.
        /// </summary>
        public KPIDateCoupleValue<EventLogError> MostFrequentError { get; set; } = new KPIDateCoupleValue<EventLogError>(KPIOrigin.None);

        /// <summary>
        /// (KPI) Last occurred error.
        /// </summary>
        public KPIValue<EventLogError> LastOccurredError { get; set; } = new KPIValue<EventLogError>(KPIOrigin.None);

        /// <summary>
        /// (KPI) Longest pending error.
        /// </summary>
        public KPIDateCoupleValue<TranslatableString> LongestPendingError { get; set; } = new KPIDateCoupleValue<TranslatableString>(KPIOrigin.None);
        #endregion

        /// <summary>
        /// Ctor.
        /// </summary>
        public KPIValues() { }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="isValid"></param>
        public KPIValues(bool isValid)
        {
            // IsValid has no setter, so this constructor is the only place it is set. The
            // parameterless constructor leaves it false, the same as KPIDataSetFile's default of
            // KPIValues(false).
            IsValid = isValid;
        }

        /// <summary>
        /// Gets the detected operation mode also calculating the percentage if needed.
        /// </summary>
        /// <param name="opMode"></param>
        /// <param name="runTime"></param>
        /// <returns></returns>
        internal static KPIValue<KPIOperatingMode> GetDetectedOpMode(KPIValue<OperatingMode> opMode, KPIDateCoupleValue<TimeSpan> runTime)
        {
            // Returns null, not an empty KPIValue, when the mode is invalid, so callers of
            // MaxDetectedKpiOperatingMode and MedianDetectedKpiOperatingMode must handle null.
            // Only opMode validity is checked, and runTime.Value is read as it stands. For
            // ModulatingDuty, running time per hour becomes a share of the hour: 18 minutes is 0.3
            // h, times 100 gives 30 with unit OpPercentage. The bounds 0 and 100 go to
            // DoubleHelper.Truncate. For OpenCloseDuty the value stays in minutes: 12 minutes
            // gives 12 with unit MinuteN. The bounds 0 and OPERATING_MODE_THRESHOLD (60) go to
            // DoubleHelper.Truncate. The date couple and origin are carried over, so the result
            // points to the same hour and source as its inputs.
            return !opMode.IsValid ? null : new KPIValue<KPIOperatingMode>(
                opMode.Value == OperatingMode.ModulatingDuty ? new KPIOperatingMode(opMode.Value, DoubleHelper.Truncate(runTime.Value.TotalHours * 100, 0, 100), UnitTypeBase.Percent, runTime.DateCouple) : 
                new KPIOperatingMode(opMode.Value, DoubleHelper.Truncate(runTime.Value.TotalMinutes, 0, OPERATING_MODE_THRESHOLD), UnitTypeBase.Minute, runTime.DateCouple), opMode.Origin);
        }

        /// <summary>
        /// Gets the assumed operating mode.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="origin"></param>
        /// <returns></returns>
        internal static KPIValue<OperatingMode> GetOperatingMode(ValidateableValue<int> value, KPIOrigin origin)
        {
            // Without a valid starts-per-hour value no mode is assumed. The result carries only
            // the origin, and no mode value is set.
            if (!value.IsValid)
            {
                // DeviceOperationalData.MaxDetectedOperatingMode calls this again on its next read
                // while the returned value is not valid.
                return new KPIValue<OperatingMode>(origin);
            }
            // threshold for operating mode
            if (value.Value <= OPERATING_MODE_THRESHOLD)
            {
                // The threshold is inclusive: exactly 60 starts per hour still counts as
                // OpenCloseDuty, and 61 is the first value that gives ModulatingDuty. Zero, and
                // any negative count, also fall into OpenCloseDuty.
                return new KPIValue<OperatingMode>(OperatingMode.OpenCloseDuty, origin);
            }
            // Every valid count above 60 lands here. No upper limit is applied.
            return new KPIValue<OperatingMode>(OperatingMode.ModulatingDuty, origin);
        }
    }
}
