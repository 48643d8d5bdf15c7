using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI
{
    /// <summary>
    /// The kpi operation mode class represents the detected operating mode, the physical value with unit and the date couple.
    /// </summary>
    public class KPIOperatingMode
    {
        /// <summary>
        /// The operation mode as enum value
        /// </summary>
        public OperatingMode OperatingMode { get; set; }

        /// <summary>
        /// The physical value which represents the timespan.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The physical value unit which represents the timespan.
        /// </summary>
        public UnitTypeBase Unit { get; set; }

        /// <summary>
        /// The date couple gets set if this object is for max operation mode
        /// </summary>
        public DateCouple DateCouple { get; set; }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="operatingMode"></param>
        /// <param name="value"></param>
        /// <param name="unit"></param>
        /// <param name="dateCouple"></param>
        public KPIOperatingMode(OperatingMode operatingMode, double value, UnitTypeBase unit, DateCouple dateCouple)
        {
            // The mode, value and unit belong together. For ModulatingDuty the value is a
            // percentage, and for OpenCloseDuty it is minutes, as built in
            // KPIValues.GetDetectedOpMode.
            OperatingMode = operatingMode;
            Value = value;
            Unit = unit;
            // The date couple is passed on from the running time value it was derived from. It
            // tells when the max or median hour occurred.
            DateCouple = dateCouple;
        }
    }
}
