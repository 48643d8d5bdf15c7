using System.Collections.Generic;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI
{
    /// <summary>
    /// Represents a KPIBundle after the evaluation of <see cref="KPIDataSet"/> of multiple devices.
    /// </summary>
    public class KPIBundle
    {
        /// <summary>
        /// Gets the list of all KPIDataSets inside the KPIBundle.
        /// </summary>
        public List<KPIDataSet> KPIDataSets { get; } = new List<KPIDataSet>();

        /// <summary>
        /// Gets the list of all incorrect KPIDataSets inside the KPIBundle.
        /// </summary>
        public List<KPIDataSetFile> IncorrectKPIDataSetFiles { get; } = new List<KPIDataSetFile>();
    }
}
