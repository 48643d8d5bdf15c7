using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums
{
    /// <summary>
    /// Display texts of the chart file types and the data definition units of the axis units.
    /// </summary>
    public static class ChartFileTypeTextExtensions
    {
        /// <summary>
        /// The localized name of the file type; a type without a text of its own gives its enum
        /// name.
        /// </summary>
        public static string GetText(this ChartFileType fileType)
        {
            switch (fileType)
            {
                case ChartFileType.TorquePositionOpen:
                    return SoftwareTexts.T_ChartViewerNeu_TorqueTravelOPEN_4381;
                case ChartFileType.TorquePositionClose:
                    return SoftwareTexts.T_ChartViewerNeu_TorqueTravelCLOSE_4392;
                case ChartFileType.RuntimePosition:
                    return SoftwareTexts.T_ChartViewerNeu_MotorRunningTimeTravel_4382;
                case ChartFileType.RuntimeTemperature:
                    return SoftwareTexts.T_ChartViewerNeu_MotorRunningTimeTemperature_4383;
                case ChartFileType.TemperatureTime:
                    return SoftwareTexts.T_ChartViewerNeu_TemperatureTime_4384;
                case ChartFileType.HumidityTime:
                    return SoftwareTexts.T_ChartViewerNeu_HumidityTime_4386;
                case ChartFileType.PositionTime:
                    return SoftwareTexts.T_ChartViewerNeu_PositionTime_4387;
                case ChartFileType.PressureTime:
                    return SoftwareTexts.T_ChartViewerNeu_PressureTime_4388;
                case ChartFileType.RuntimeTorque:
                    return SoftwareTexts.T_ChartViewerNeu_MotorRunningTimeTorque_4389;
                case ChartFileType.TurnsTorque:
                    return SoftwareTexts.T_ChartViewerNeu_TurnsTorque_4390;
                case ChartFileType.FrequencyAcceleration:
                    return SoftwareTexts.T_ChartViewerNeu_FrequencyAcceleration_4391;
                default:
                    return fileType.ToString();
            }
        }

        /// <summary>
        /// The x axis unit of the file type in brackets, e.g. "[%]"; empty for a unitless axis.
        /// </summary>
        public static string GetXAxisUnitWithBrackets(this ChartFileType fileType)
        {
            return fileType.GetXAxisUnit().GetUnitLabelWithBrakets();
        }

        /// <summary>
        /// The data definition unit of an axis unit; None gives Invalid (no unit).
        /// </summary>
        public static UnitTypeBase MapToUnitType(this AxisUnit axisUnit)
        {
            switch (axisUnit)
            {
                case AxisUnit.Percent:
                    return UnitTypeBase.Percent;
                case AxisUnit.Nm:
                    return UnitTypeBase.Newtonmeter;
                case AxisUnit.PoundForceFeet:
                    return UnitTypeBase.Footpound;
                case AxisUnit.Celsius:
                    return UnitTypeBase.Celsius;
                case AxisUnit.Fahrenheit:
                    return UnitTypeBase.Fahrenheit;
                case AxisUnit.Seconds:
                    return UnitTypeBase.Second;
                case AxisUnit.Minutes:
                    return UnitTypeBase.Minute;
                case AxisUnit.Rpm:
                    return UnitTypeBase.RoundsPerMinute;
                case AxisUnit.g:
                    // The unit of the same sign "g".
                    return UnitTypeBase.Grams;
                default:
                    return UnitTypeBase.Invalid;
            }
        }
    }
}
