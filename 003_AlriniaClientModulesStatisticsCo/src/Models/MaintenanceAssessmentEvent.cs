/*
 * Records one maintenance assessment step: whether the user is authorized and has maintenance
 * rights, plus four enum values for how the assessment was created, its type, the action taken and
 * that action's result. Every constructor argument is optional. Both flags default to true and
 * each enum defaults to its Undefined or Undefinded member, so calling the constructor with no
 * arguments gives an authorized event with undefined values. ToDictionary renders the flags as
 * "True" or "False" and the enums by member name.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Common.Statistics.Enums;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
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
        /// maintenanceTyp comes before maintenanceCreateArt here, the reverse of the property
        /// order, so named arguments avoid mixing them up.
        /// </summary>
        public MaintenanceAssessmentEvent(bool isAuthorized = true,
                                bool hasMaintenanceRights = true,
                                MaintenanceAssessmentTyp maintenanceTyp = MaintenanceAssessmentTyp.Undefinded,
                                MaintenanceAssessmentCreateArt maintenanceCreateArt = MaintenanceAssessmentCreateArt.Undefined,
                                MaintenanceAssessmentActions maintenanceAction = MaintenanceAssessmentActions.Undefined,
                                MaintenanceAssessmentActionResult maintenanceActionResult = MaintenanceAssessmentActionResult.Undefined
            ) : base(nameof(MaintenanceAssessmentEvent))
        {
            IsAuthorized = isAuthorized;
            HasMaintenanceRights = hasMaintenanceRights;
            MaintenanceCreateArt = maintenanceCreateArt;
            MaintenanceTyp = maintenanceTyp;
            MaintenanceAction = maintenanceAction;
            MaintenanceActionResult = maintenanceActionResult;
        }

        /// <summary>
        /// Enum.ToString writes a value that has no defined member as its number.
        /// </summary>
        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
            {
                { nameof(IsAuthorized), IsAuthorized.ToString() },
                { nameof(HasMaintenanceRights), HasMaintenanceRights.ToString() },
                { nameof(MaintenanceCreateArt), MaintenanceCreateArt.ToString() },
                { nameof(MaintenanceAction), MaintenanceAction.ToString() },
                { nameof(MaintenanceActionResult), MaintenanceActionResult.ToString() },
            };
    }
}
