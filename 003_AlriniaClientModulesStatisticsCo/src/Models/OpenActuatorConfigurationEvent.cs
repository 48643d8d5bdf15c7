/*
 * Records opening an actuator configuration, with its data definition version and the number of
 * data objects it holds. ToDictionary converts the count with int.ToString and passes the version
 * string through unchanged.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Open Actuator Configuration")]
    public class OpenActuatorConfigurationEvent : EventBase
    {
        [DisplayName("Data Definition Version")]
        public string DataDefinitionVersion { get; set; }

        [DisplayName("Data Objects Count")]
        public int DataObjectsCount { get; set; }

        /// <summary>
        /// The count is not range-checked, so zero or negative values are stored as given.
        /// </summary>
        public OpenActuatorConfigurationEvent(string dataDefinitionVersion, int dataObjectsCount) : base(nameof(OpenActuatorConfigurationEvent))
        {
            DataDefinitionVersion = dataDefinitionVersion;
            DataObjectsCount = dataObjectsCount;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(DataObjectsCount), DataObjectsCount.ToString() },
            { nameof(DataDefinitionVersion), DataDefinitionVersion },
        };
    }
}
