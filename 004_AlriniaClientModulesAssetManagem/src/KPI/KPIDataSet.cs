using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI
{
    /// <summary>
    /// Data set for a complete set of odx, after the evaluation of <see cref="KPIDataSetFile"/> using <see cref="ConditionData"/> and <see cref="StrokesData"/>.
    /// </summary>
    public class KPIDataSet
    {
        /// <summary>
        /// Gets or sets the generated SerialNumber for a dataset.
        /// </summary>
        public string SerialNumber { get; set;}

        /// <summary>
        /// Gets or sets the list containing of the parsed and evaluated snapshot <see cref="KPIDataSetFile"/>.
        /// </summary>
        public IList<KPIDataSetFile> KPIDataSetFiles { get; set; }

        /// <summary>
        /// Evaluated kpi overall values after analysis of <see cref="StrokesData"/> and <see cref="ConditionData"/>.
        /// </summary>
        public KPIValues KPIOverallValues { get; set; }

        /// <summary>
        /// Gets or sets the event log analysis.
        /// </summary>
        public EventLogAnalysis EventLogAnalysis { get; set; }
    }
}
