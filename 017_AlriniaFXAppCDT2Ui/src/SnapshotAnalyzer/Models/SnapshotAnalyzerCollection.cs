/*
 * Plain record marked serializable that describes a snapshot analyzer collection. It holds
 * collection and product type, a description, a timestamp, data object strings, event classes, the
 * output type and two integration switches.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Models
{

    [Serializable]
    public class SnapshotAnalyzerCollection
    {
        public CollectionType CollectionType { get; set; }
        public ProductType ProductType { get; set; }
        public string Description { get; set; }
        public DateTime Timestamp { get; set; }
        public List<string> DataObjects { get; set; }
        public bool IntegrateMotorEvaluation { get; set; }
        public bool IntegrateChartFileInfo { get; set; }
        public List<EventClasses> EventClasses { get; set; }
        public OutputType OutputType { get; set; }
        /// <summary>
        /// Null when no variant is set.
        /// </summary>
        public int? Variant { get; set; }
    }
}
