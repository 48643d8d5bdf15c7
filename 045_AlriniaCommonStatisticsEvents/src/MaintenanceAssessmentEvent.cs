/*
 * Records one maintenance assessment: whether the user is authorized and has maintenance rights,
 * plus four enum values. These describe how the maintenance was created, its type, the action
 * taken and that action's result. Every constructor parameter is optional, so a bare new
 * MaintenanceAssessmentEvent() yields an authorized user with rights and each enum at its
 * undefined member. ToDictionary converts recorded values to strings for the event's key-value
 * form.
 */
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;
using System;
using System.Collections.Generic;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Maintenance Assessment")]
    public class MaintenanceAssessmentEvent : EventBase
    {
        [DisplayName("Is Authorized")]
        public bool IsAuthorized { get; set; }
        [DisplayName("Has Maintenance Rights")]
        public bool HasMaintenanceRights { get; set; }
        [DisplayName("Maintenance Create Art")]
        public MaintenanceAssessmentCreateArt MaintenanceCreateArt { get; set; }
        [DisplayName("Maintenance Type")]
        public MaintenanceAssessmentTyp MaintenanceTyp { get; set; }
        [DisplayName("Maintenance Action")]
        public MaintenanceAssessmentActions MaintenanceAction { get; set; }
        [DisplayName("Maintenance Action Result")]
        public MaintenanceAssessmentActionResult MaintenanceActionResult { get; set; }

        /// <summary>
        /// Both flags default to true, and each enum defaults to its Undefined or Undefinded
        /// member. Named arguments let a caller set only, say, maintenanceAction and keep the rest.
        /// The parameter order puts maintenanceTyp before maintenanceCreateArt, unlike the property
        /// declarations, so positional calls must follow this order.
        /// </summary>
        public MaintenanceAssessmentEvent(
            bool isAuthorized = true,
            bool hasMaintenanceRights = true,
            MaintenanceAssessmentTyp maintenanceTyp = MaintenanceAssessmentTyp.Undefinded,
            MaintenanceAssessmentCreateArt maintenanceCreateArt = MaintenanceAssessmentCreateArt.Undefined,
            MaintenanceAssessmentActions maintenanceAction = MaintenanceAssessmentActions.Undefined,
            MaintenanceAssessmentActionResult maintenanceActionResult = MaintenanceAssessmentActionResult.Undefined)
            : base("MaintenanceAssessmentEvent")
        {
            IsAuthorized = isAuthorized;
            HasMaintenanceRights = hasMaintenanceRights;
            MaintenanceCreateArt = maintenanceCreateArt;
            MaintenanceTyp = maintenanceTyp;
            MaintenanceAction = maintenanceAction;
            MaintenanceActionResult = maintenanceActionResult;
        }

        /// <summary>
        /// Flags become "True" or "False" and enum values become their member names; for example,
        /// the default action gives "Undefined".
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { nameof(IsAuthorized), IsAuthorized.ToString() },
                { nameof(HasMaintenanceRights), HasMaintenanceRights.ToString() },
                { nameof(MaintenanceCreateArt), MaintenanceCreateArt.ToString() },
                { nameof(MaintenanceAction), MaintenanceAction.ToString() },
                { nameof(MaintenanceActionResult), MaintenanceActionResult.ToString() }
            };
        }
    }
}
