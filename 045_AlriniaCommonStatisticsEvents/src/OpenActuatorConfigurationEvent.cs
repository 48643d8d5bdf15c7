/*
 * Reports that an actuator configuration was opened, recording its data definition version and how
 * many data objects it has.
 */
#nullable enable
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Open Actuator Configuration")]
    public class OpenActuatorConfigurationEvent : EventBase
    {

        [DisplayName("Data Definition Version")]
        public string DataDefinitionVersion { get; set; }

        [DisplayName("Data Objects Count")]
        public int DataObjectsCount { get; set; }

        public OpenActuatorConfigurationEvent(string dataDefinitionVersion, int dataObjectsCount)
            : base("OpenActuatorConfigurationEvent")
        {
            DataDefinitionVersion = dataDefinitionVersion;
            DataObjectsCount = dataObjectsCount;
        }

        /// <summary>
        /// DataObjectsCount is added first, before the version string. It is formatted by
        /// int.ToString with the current culture, so a count of 42 yields "42".
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(DataObjectsCount), DataObjectsCount.ToString()},
                {nameof(DataDefinitionVersion), DataDefinitionVersion},
            };
        }
    }
}
