/*
 * Captures a read of the maintenance state as six nullable percentages named Electronic, Interval,
 * Mechanics, Lubricant, Oring and Contactor. The constructor takes them in that order and stores
 * them unchanged. ToDictionary writes each present value in the invariant culture and keeps a key
 * for each absent one.
 */
using Alrinia.Common.Statistics.Attributes;
using System.Collections.Generic;
using System.Globalization;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Read Maintenance State")]
    public class ReadMaintenanceStateEvent : EventBase
    {
        /// <summary>
        /// Null means no value was given for this reading. Nothing here limits values to the 0 to
        /// 100 range, so any double is kept.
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
        /// All six parameters are positional and required, so an unknown value must be passed
        /// explicitly as null rather than left out.
        /// </summary>
        public ReadMaintenanceStateEvent(double? maintenanceElectronicInPercent, double? maintenanceIntervalInPercent,
            double? maintenanceMechanicsInPercent, double? maintenanceLubricantInPercent,
            double? maintenanceOringInPercent, double? maintenanceContactorInPercent) : base("ReadMaintenanceStateEvent")
        {
            MaintenanceElectronicInPercent = maintenanceElectronicInPercent;
            MaintenanceIntervalInPercent = maintenanceIntervalInPercent;
            MaintenanceMechanicsInPercent = maintenanceMechanicsInPercent;
            MaintenanceLubricantInPercent = maintenanceLubricantInPercent;
            MaintenanceOringInPercent = maintenanceOringInPercent;
            MaintenanceContactorInPercent = maintenanceContactorInPercent;
        }

        /// <summary>
        /// The null-conditional call yields a null string for a missing value, so the key is still
        /// present with a null value. Present values are culture-independent: 87.5 becomes "87.5"
        /// and 100 becomes "100".
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {
                    nameof(MaintenanceElectronicInPercent),
                    MaintenanceElectronicInPercent?.ToString(CultureInfo.InvariantCulture)
                },
                {
                    nameof(MaintenanceIntervalInPercent),
                    MaintenanceIntervalInPercent?.ToString(CultureInfo.InvariantCulture)
                },
                {
                    nameof(MaintenanceMechanicsInPercent),
                    MaintenanceMechanicsInPercent?.ToString(CultureInfo.InvariantCulture)
                },
                {
                    nameof(MaintenanceLubricantInPercent),
                    MaintenanceLubricantInPercent?.ToString(CultureInfo.InvariantCulture)
                },
                {
                    nameof(MaintenanceOringInPercent),
                    MaintenanceOringInPercent?.ToString(CultureInfo.InvariantCulture)
                },
                {
                    nameof(MaintenanceContactorInPercent),
                    MaintenanceContactorInPercent?.ToString(CultureInfo.InvariantCulture)
                }
            };
        }
    }
}
