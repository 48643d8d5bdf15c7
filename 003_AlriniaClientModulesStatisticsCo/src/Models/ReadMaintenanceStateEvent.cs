/*
 * Records the maintenance state as six optional percentages for electronic, interval, mechanics,
 * lubricant, Oring and contactor. Each one is a nullable double, so a component with no reading
 * can stay null instead of being set to zero. ToDictionary always produces all six keys. A null
 * percentage yields a null value through the null-conditional call, and a present one is formatted
 * with the invariant culture.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System.Collections.Generic;
using System.Globalization;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Read Maintenance State")]
    public class ReadMaintenanceStateEvent : EventBase
    {
        /// <summary>
        /// Null means no value was supplied for this component.
        /// </summary>
        [DisplayName("Maintenance Electronic In Percent")]
        public double? MaintenanceElectronicInPercent { get; set; }

        [DisplayName("Maintenance Interval In Percent")]
        public double? MaintenanceIntervalInPercent { get; set; }

        [DisplayName("Maintenance Mechanics In Percent")]
        public double? MaintenanceMechanicsInPercent { get; set; }

        [DisplayName("Maintenance Lubricant In Percent")]
        public double? MaintenanceLubricantInPercent { get; set; }

        [DisplayName("Maintenance Oring In Percent")]
        public double? MaintenanceOringInPercent { get; set; }

        [DisplayName("Maintenance Contactor In Percent")]
        public double? MaintenanceContactorInPercent { get; set; }

        /// <summary>
        /// Each argument maps to the property of the same position. Nothing checks that a value
        /// lies between 0 and 100.
        /// </summary>
        public ReadMaintenanceStateEvent(double? maintenanceElectronicInPercent,
                               double? maintenanceIntervalInPercent,
                               double? maintenanceMechanicsInPercent,
                               double? maintenanceLubricantInPercent,
                               double? maintenanceOringInPercent,
                               double? maintenanceContactorInPercent) : base(nameof(ReadMaintenanceStateEvent))
        {
            MaintenanceElectronicInPercent = maintenanceElectronicInPercent;
            MaintenanceIntervalInPercent = maintenanceIntervalInPercent;
            MaintenanceMechanicsInPercent = maintenanceMechanicsInPercent;
            MaintenanceLubricantInPercent = maintenanceLubricantInPercent;
            MaintenanceOringInPercent = maintenanceOringInPercent;
            MaintenanceContactorInPercent = maintenanceContactorInPercent;
        }

        /// <summary>
        /// For example, a MaintenanceLubricantInPercent of 42.5 becomes "42.5", and a null
        /// MaintenanceOringInPercent is stored as a null value under its key. Consumers must handle
        /// null values here, not missing keys.
        /// </summary>
        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(MaintenanceElectronicInPercent), MaintenanceElectronicInPercent?.ToString(CultureInfo.InvariantCulture) },
            { nameof(MaintenanceIntervalInPercent), MaintenanceIntervalInPercent?.ToString(CultureInfo.InvariantCulture) },
            { nameof(MaintenanceMechanicsInPercent), MaintenanceMechanicsInPercent?.ToString(CultureInfo.InvariantCulture) },
            { nameof(MaintenanceLubricantInPercent), MaintenanceLubricantInPercent?.ToString(CultureInfo.InvariantCulture) },
            { nameof(MaintenanceOringInPercent), MaintenanceOringInPercent?.ToString(CultureInfo.InvariantCulture) },
            { nameof(MaintenanceContactorInPercent), MaintenanceContactorInPercent?.ToString(CultureInfo.InvariantCulture) },
        };
    }
}
