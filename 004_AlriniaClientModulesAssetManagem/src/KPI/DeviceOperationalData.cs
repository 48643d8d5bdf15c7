using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using System;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI
{
    /// <summary>
    /// Represents operational data of an actuator concerning the current operation.
    /// </summary>
    public class DeviceOperationalData
    {
        /// <summary>
        /// Every KPI starts without a value (not valid) and with origin ParameterFile; the values
        /// are filled in from the configuration file afterwards.
        /// </summary>
        public DeviceOperationalData(bool isValid)
        {
            IsValid = isValid;
            MotorRunningTime = new KPIValue<TimeSpan>(KPIOrigin.ParameterFile);
            MaxMotorRunningTimePerHour = new KPIValue<TimeSpan>(KPIOrigin.ParameterFile);
            OperatingHours = new KPIValue<TimeSpan>(KPIOrigin.ParameterFile);
            MotorStarts = new KPIValue<uint>(KPIOrigin.ParameterFile);
            MaxMotorStartsPerHour = new KPIValue<int>(KPIOrigin.ParameterFile);
            MeanTorqueValue = new KPIPhysicalValue<UInt16>(KPIOrigin.ParameterFile) { IsValid = false };
            ThermalFaultsCount = new KPIValue<uint>(KPIOrigin.ParameterFile);
            TorqueFaultsClose = new KPIValue<uint>(KPIOrigin.ParameterFile);
            TorqueFaultsOpen = new KPIValue<uint>(KPIOrigin.ParameterFile);
            LimitSwitchTrippingsClose = new KPIValue<uint>(KPIOrigin.ParameterFile);
            LimitSwitchTrippingsOpen = new KPIValue<uint>(KPIOrigin.ParameterFile);
            TorqueSwitchTrippingsClose = new KPIValue<uint>(KPIOrigin.ParameterFile);
            TorqueSwitchTrippingsOpen = new KPIValue<uint>(KPIOrigin.ParameterFile);
            OnTimeWarning1 = new KPIPhysicalValue<double>(KPIOrigin.ParameterFile) { IsValid = false };
            OnTimeWarning2 = new KPIPhysicalValue<double>(KPIOrigin.ParameterFile) { IsValid = false };
            SystemStartsCount = new KPIValue<uint>(KPIOrigin.ParameterFile);
            MaxTempControls = new KPIPhysicalValue<Int16>(KPIOrigin.ParameterFile) { IsValid = false };
            MinTempControls = new KPIPhysicalValue<Int16>(KPIOrigin.ParameterFile) { IsValid = false };
            MaxTempMWG = new KPIPhysicalValue<Int16>(KPIOrigin.ParameterFile) { IsValid = false };
            MinTempMWG = new KPIPhysicalValue<Int16>(KPIOrigin.ParameterFile) { IsValid = false };
            MaxVibration = new KPIPhysicalValue<double>(KPIOrigin.ParameterFile) { IsValid = false };
            MotorStrokeOperatingTimeOpen = new KPIValue<TimeSpan>(KPIOrigin.ParameterFile);
            MotorStrokeOperatingTimeClose = new KPIValue<TimeSpan>(KPIOrigin.ParameterFile);
            FullStrokeEquivalent = new KPIPhysicalValue<double>(KPIOrigin.ParameterFile) { IsValid = false };
            ValveCycleCount = new KPIPhysicalValue<double>(KPIOrigin.ParameterFile) { IsValid = false };
            FirmwareVersion = new KPIValue<string>(KPIOrigin.ParameterFile);
            TrippingTorqueClose = new KPIPhysicalValue<UInt16>(KPIOrigin.ParameterFile) { IsValid = false };
            TrippingTorqueOpen = new KPIPhysicalValue<UInt16>(KPIOrigin.ParameterFile) { IsValid = false };
            TypeOfEndPositionClosed = new KPIValue<TranslatableString>(KPIOrigin.ParameterFile);
            TypeOfEndPositionOpened = new KPIValue<TranslatableString>(KPIOrigin.ParameterFile);
            ClosingRotation = new KPIValue<TranslatableString>(KPIOrigin.ParameterFile);
            ProfibusIdentNumber = new KPIValue<TranslatableString>(KPIOrigin.ParameterFile);
            DP1SlaveAddress = new KPIPhysicalValue<ushort>(KPIOrigin.ParameterFile) { IsValid = false };
            DP2SlaveAddress = new KPIPhysicalValue<ushort>(KPIOrigin.ParameterFile) { IsValid = false };
            MD1SlaveAddress = new KPIPhysicalValue<ushort>(KPIOrigin.ParameterFile) { IsValid = false };
            MD2SlaveAddress = new KPIPhysicalValue<ushort>(KPIOrigin.ParameterFile) { IsValid = false };
            ProfinetIpAddress = new KPIValue<string>(KPIOrigin.ParameterFile);
            ProfinetDeviceName = new KPIValue<string>(KPIOrigin.ParameterFile);
            AvailableBus = new KPIValue<TranslatableString>(KPIOrigin.ParameterFile);
            IdleTime = new KPIPhysicalValue<decimal>(KPIOrigin.ParameterFile) { IsValid = false };
            ReversingPrevention = new KPIPhysicalValue<decimal>(KPIOrigin.ParameterFile) { IsValid = false };
            SetpointToleranceOpen = new KPIPhysicalValue<decimal>(KPIOrigin.ParameterFile) { IsValid = false };
            SetpointToleranceClose = new KPIPhysicalValue<decimal>(KPIOrigin.ParameterFile) { IsValid = false };
            ProductionDate = new KPIValue<string>(KPIOrigin.ParameterFile);
            ProductName = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveManufacturer = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveType = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveSerialNumber = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveProductionDate = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveCommissioningDate = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveNominalTorque = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveServiceContact = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveMaxPermissibleTorque = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveNominalDiameter = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveCompressionStage = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValvePressureTemperatureClass = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveStrokesUntilNextMaintenance = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveOperatingPressure = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveMedium = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveMaxFlowRate = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveOperatingTemperature = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveFlangeSize = new KPIValue<string>(KPIOrigin.ParameterFile);
            ValveOverallLength = new KPIValue<string>(KPIOrigin.ParameterFile);
            _maxOpMode = new KPIValue<OperatingMode>(KPIOrigin.ParameterFile);
        }

        /// <summary>
        /// Gets the flag if current operational data is valid.
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// Gets any info text regarding the value.
        /// </summary>
        public string InfoText { get; set; }

        /// <summary>
        /// Returns the timestamp that gives information regarding when the serial number was retrieved.
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Current motor running time expressed in hh:mm:ss
        /// <para>Used as KPI.</para>
        /// </summary>
        public KPIValue<TimeSpan> MotorRunningTime { get; set; }

        /// <summary>
        /// Max motor running time per hour within the last 12 months in milliseconds.
        /// <para>Used as KPI.</para>
        /// </summary>
        public KPIValue<TimeSpan> MaxMotorRunningTimePerHour { get; set; }

        /// <summary>
        /// Contains the detected operating mode.
        /// </summary>
        public KPIValue<OperatingMode> MaxDetectedOperatingMode
        {
            // Recomputed on each read while the cached mode is not valid, with origin
            // ParameterFile. Once a valid mode is cached, later changes to MaxMotorStartsPerHour
            // are no longer reflected. To force a new detection, the cache has to be dropped or
            // replaced with an invalid value.
            get { return !_maxOpMode.IsValid ? _maxOpMode = KPIValues.GetOperatingMode(MaxMotorStartsPerHour, KPIOrigin.ParameterFile) : _maxOpMode; }
        }
        /// <summary>
        /// Cache for MaxDetectedOperatingMode. It has no setter, so only the getter above writes
        /// it.
        /// </summary>
        private KPIValue<OperatingMode> _maxOpMode;

        /// <summary>
        /// Current operating hours expressed in hh:mm:ss.
        /// </summary>
        public KPIValue<TimeSpan> OperatingHours { get; set; }

        /// <summary>
        /// Current motor starts.
        /// <para>Used as KPI.</para>
        /// </summary>
        public KPIValue<uint> MotorStarts { get; set; }

        /// <summary>
        /// Max motor starts per hour within the last 12 months.
        /// <para>Used as KPI.</para>
        /// </summary>
        public KPIValue<int> MaxMotorStartsPerHour { get; set; }

        /// <summary>
        /// Current motor torque [%] in the full movement (0,1...100).
        /// </summary>
        public KPIPhysicalValue<UInt16> MeanTorqueValue { get; set; }

        /// <summary>
        /// Current thermal faults.
        /// <para>Used as KPI.</para>
        /// </summary>
        public KPIValue<uint> ThermalFaultsCount { get; set; }

        /// <summary>
        /// Current tripping torque faults count (close).
        /// </summary>
        public KPIValue<uint> TorqueFaultsClose { get; set; }

        /// <summary>
        /// Current tripping torque faults count  (open).
        /// </summary>
        public KPIValue<uint> TorqueFaultsOpen { get; set; }

        /// <summary>
        /// Current limit switch trippings count (close).
        /// </summary>
        public KPIValue<uint> LimitSwitchTrippingsClose { get; set; }

        /// <summary>
        /// Current limit switch trippings count (open).
        /// </summary>
        public KPIValue<uint> LimitSwitchTrippingsOpen { get; set; }

        /// <summary>
        /// Current intermediate torque switch trippings count (close).
        /// </summary>
        public KPIValue<uint> TorqueSwitchTrippingsClose { get; set; }

        /// <summary>
        /// Current intermediate torque switch trippings count (open).
        /// </summary>
        public KPIValue<uint> TorqueSwitchTrippingsOpen { get; set; }

        /// <summary>
        /// Current total time in milliseconds with torque-related or misdirected warning 1.
        /// </summary>
        public KPIPhysicalValue<double> OnTimeWarning1 { get; set; }

        /// <summary>
        /// Current total time in milliseconds with any warning (except on time warnings).
        /// </summary>
        public KPIPhysicalValue<double> OnTimeWarning2 { get; set; }

        /// <summary>
        /// Number of starts due to power supply.
        /// </summary>
        public KPIValue<uint> SystemStartsCount { get; set; }

        /// <summary>
        /// Max temperature value of the temperature sensor in the control unit.
        /// </summary>
        public KPIPhysicalValue<Int16> MaxTempControls { get; set; }

        /// <summary>
        /// Min temperature value of the temperature sensor in the control unit.
        /// </summary>
        public KPIPhysicalValue<Int16> MinTempControls { get; set; }

        /// <summary>
        /// Max temperature value of the temperature sensor in the motor.
        /// </summary>
        public KPIPhysicalValue<Int16> MaxTempMWG { get; set; }

        /// <summary>
        /// Min temperature value of the temperature sensor in the motor.
        /// </summary>
        public KPIPhysicalValue<Int16> MinTempMWG { get; set; }

        /// <summary>
        /// Max vibration acceleration in g units (0.1g = 1 unit).
        /// </summary>
        public KPIPhysicalValue<double> MaxVibration { get; set; }

        /// <summary>
        /// Motor operating time in opening direction.
        /// </summary>
        public KPIValue<TimeSpan> MotorStrokeOperatingTimeOpen { get; set; }

        /// <summary>
        /// Motor operating time in closing direction.
        /// </summary>
        public KPIValue<TimeSpan> MotorStrokeOperatingTimeClose { get; set; }

        /// <summary>
        /// Calculated and virtual full strokes.
        /// </summary>
        public KPIPhysicalValue<double> FullStrokeEquivalent { get; set; }

        /// <summary>
        /// Valve cycle count.
        /// </summary>
        public KPIPhysicalValue<double> ValveCycleCount { get; set; }

        /// <summary>
        /// Returns the current FW version.
        /// </summary>
        public KPIValue<string> FirmwareVersion { get; set; }

        /// <summary>
        /// Return the current tripping torque close
        /// </summary>
        public KPIPhysicalValue<UInt16> TrippingTorqueClose { get; set; }

        /// <summary>
        /// Return the current tripping torque open
        /// </summary>
        public KPIPhysicalValue<UInt16> TrippingTorqueOpen { get; set; }

        /// <summary>
        /// [INFO] Returns the end position setting for Close position
        /// </summary>
        public KPIValue<TranslatableString> TypeOfEndPositionClosed { get; set; }

        /// <summary>
        /// [INFO] Returns the end position setting for Open position
        /// </summary>
        public KPIValue<TranslatableString> TypeOfEndPositionOpened { get; set; }

        /// <summary>
        /// [INFO] Returns the closing rotation direction
        /// </summary>
        public KPIValue<TranslatableString> ClosingRotation { get; set; }

        /// <summary>
        /// [INFO] Returns the ALRINIA profibus DP identnumber.
        /// </summary>
        public KPIValue<TranslatableString> ProfibusIdentNumber { get; set; }

        /// <summary>
        /// [INFO] Returns the profibus DP slave address 1.
        /// </summary>
        public KPIPhysicalValue<ushort> DP1SlaveAddress { get; set; }

        /// <summary>
        /// [INFO] Returns the profibus DP slave address 2.
        /// </summary>
        public KPIPhysicalValue<ushort> DP2SlaveAddress { get; set; }

        /// <summary>
        /// [INFO] Returns the profibus MD slave address 1.
        /// </summary>
        public KPIPhysicalValue<ushort> MD1SlaveAddress { get; set; }

        /// <summary>
        /// [INFO] Returns the profibus MD slave address 2.
        /// </summary>
        public KPIPhysicalValue<ushort> MD2SlaveAddress { get; set; }

        /// <summary>
        /// [INFO] Returns the profinet IP address.
        /// </summary>
        public KPIValue<string> ProfinetIpAddress { get; set; }

        /// <summary>
        /// [INFO] Returns the profinet device name string.
        /// </summary>
        public KPIValue<string> ProfinetDeviceName { get; set; }

        /// <summary>
        /// [INFO] Returns the current bus connection.
        /// </summary>
        public KPIValue<TranslatableString> AvailableBus { get; set; }

        /// <summary>
        /// [INFO] Returns the current idle time setting.
        /// </summary>
        public KPIPhysicalValue<decimal> IdleTime { get; set; }

        /// <summary>
        /// [INFO] Returns the current reversing prevention setting.
        /// </summary>
        public KPIPhysicalValue<decimal> ReversingPrevention { get; set; }

        /// <summary>
        /// [INFO] Returns the current setpoint tolerance open setting.
        /// </summary>
        public KPIPhysicalValue<decimal> SetpointToleranceOpen { get; set; }

        /// <summary>
        /// [INFO] Returns the current setpoint tolerance close setting.
        /// </summary>
        public KPIPhysicalValue<decimal> SetpointToleranceClose { get; set; }

        /// <summary>
        /// [INFO] Returns the current product production date.
        /// </summary>
        public KPIValue<string> ProductionDate { get; set; }

        /// <summary>
        /// [INFO] Returns the current product name.
        /// </summary>
        public KPIValue<string> ProductName { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve manufacturer
        /// </summary>
        public KPIValue<string> ValveManufacturer { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve type
        /// </summary>
        public KPIValue<string> ValveType { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve serial number
        /// </summary>
        public KPIValue<string> ValveSerialNumber { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve production date
        /// </summary>
        public KPIValue<string> ValveProductionDate { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve commissioning date
        /// </summary>
        public KPIValue<string> ValveCommissioningDate { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve nominal torque
        /// </summary>
        public KPIValue<string> ValveNominalTorque { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve service contact
        /// </summary>
        public KPIValue<string> ValveServiceContact { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve max permissible torque
        /// </summary>
        public KPIValue<string> ValveMaxPermissibleTorque { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve nominal diameter
        /// </summary>
        public KPIValue<string> ValveNominalDiameter { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve compression stage
        /// </summary>
        public KPIValue<string> ValveCompressionStage { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve pressure / temperature class
        /// </summary>
        public KPIValue<string> ValvePressureTemperatureClass { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve strokes until next maintenance
        /// </summary>
        public KPIValue<string> ValveStrokesUntilNextMaintenance { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve operating pressure
        /// </summary>
        public KPIValue<string> ValveOperatingPressure { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve medium
        /// </summary>
        public KPIValue<string> ValveMedium { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve max flow rate
        /// </summary>
        public KPIValue<string> ValveMaxFlowRate { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve operating temperature
        /// </summary>
        public KPIValue<string> ValveOperatingTemperature { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve flange size
        /// </summary>
        public KPIValue<string> ValveFlangeSize { get; set; }

        /// <summary>
        /// [INFO] Returns the current valve overall length
        /// </summary>
        public KPIValue<string> ValveOverallLength { get; set; }
    }
}
