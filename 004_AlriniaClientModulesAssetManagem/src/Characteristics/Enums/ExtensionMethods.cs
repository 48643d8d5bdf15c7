namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums
{
    /// <summary>
    /// Axis units, labels and diagram kinds of the chart file types.
    /// </summary>
    public static class ExtensionMethods
    {
        public static string GetUnitLabel(this AxisUnit axisUnit)
        {
            switch (axisUnit)
            {
                case AxisUnit.Percent:
                    return "%";
                case AxisUnit.Nm:
                    return "Nm";
                case AxisUnit.PoundForceFeet:
                    return "lbf·ft";
                case AxisUnit.Celsius:
                    return "°C";
                case AxisUnit.Fahrenheit:
                    return "°F";
                case AxisUnit.Seconds:
                    return "s";
                case AxisUnit.Minutes:
                    return "min";
                case AxisUnit.Rpm:
                    return "rpm";
                case AxisUnit.g:
                    return "g";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The label in brackets, e.g. "[%]"; a unit without label gives an empty text.
        /// </summary>
        public static string GetUnitLabelWithBrakets(this AxisUnit axisUnit)
        {
            var label = axisUnit.GetUnitLabel();
            return string.IsNullOrEmpty(label) ? string.Empty : "[" + label + "]";
        }

        /// <summary>
        /// Unit of the raw values (y axis) of a file type.
        /// </summary>
        public static AxisUnit GetYAxisUnit(this ChartFileType fileType)
        {
            switch (fileType)
            {
                case ChartFileType.TorquePositionOpen:
                case ChartFileType.TorquePositionClose:
                case ChartFileType.TorqueTime:
                case ChartFileType.HumidityTime:
                    return AxisUnit.Percent;
                case ChartFileType.TemperatureTime:
                    return AxisUnit.Celsius;
                default:
                    // Counts (histograms), raw positions and pressures.
                    return AxisUnit.None;
            }
        }

        /// <summary>
        /// Unit of the x axis of a file type; the time charts step in seconds or minutes.
        /// </summary>
        public static AxisUnit GetXAxisUnit(this ChartFileType fileType)
        {
            switch (fileType)
            {
                case ChartFileType.TorquePositionOpen:
                case ChartFileType.TorquePositionClose:
                case ChartFileType.RuntimePosition:
                case ChartFileType.RuntimeTorque:
                case ChartFileType.TurnsTorque:
                    return AxisUnit.Percent;
                case ChartFileType.RuntimeTemperature:
                    return AxisUnit.Celsius;
                case ChartFileType.FrequencyAcceleration:
                    return AxisUnit.g;
                case ChartFileType.PositionTime:
                case ChartFileType.TorqueTime:
                    return AxisUnit.Seconds;
                case ChartFileType.TemperatureTime:
                case ChartFileType.HumidityTime:
                case ChartFileType.PressureTime:
                    return AxisUnit.Minutes;
                default:
                    return AxisUnit.None;
            }
        }

        public static bool IsXAxisTimeAxis(this ChartFileType fileType)
        {
            var unit = fileType.GetXAxisUnit();
            return unit == AxisUnit.Seconds || unit == AxisUnit.Minutes;
        }

        /// <summary>
        /// The count files (runtime per position/temperature/torque, turns per torque, counts per
        /// acceleration) are histograms; all others are curves.
        /// </summary>
        public static DiagramType GetDiagramType(this ChartFileType fileType)
        {
            switch (fileType)
            {
                case ChartFileType.RuntimePosition:
                case ChartFileType.RuntimeTemperature:
                case ChartFileType.RuntimeTorque:
                case ChartFileType.TurnsTorque:
                case ChartFileType.FrequencyAcceleration:
                    return DiagramType.Histogram;
                default:
                    return DiagramType.DiagramCurve;
            }
        }
    }
}
