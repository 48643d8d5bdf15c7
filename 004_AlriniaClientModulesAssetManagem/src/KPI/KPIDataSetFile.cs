namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI
{
    /// <summary>
    /// The KPI Data Set File contains all values from a snapshot file.
    /// </summary>
    public class KPIDataSetFile
    {
        /// <summary>
        /// Gets or sets the filename of the snapshot which corresponds to the content in this model.
        /// </summary>
        public string SnapshotFileName { get; set; }

        /// <summary>
        /// Gets or sets the boolean that indicates if the content in the file is valid.
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// Gets or sets the information text regarding the state of the values.
        /// </summary>
        public string InfoText { get; set; }

        /// <summary>
        /// Gets or sets the serial number to the corresponding snapshot file.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// The order number of the snapshot file.
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        /// The TAG of the device of the snapshot file.
        /// </summary>
        public string DeviceTAG { get; set; }

        /// <summary>
        /// Gets or sets the kpi values. Is initialized because of the KPIValues. The KPIValues should never be empty. If it is empty invalid snapshots would be shown in the intervals diagram.
        /// </summary>
        public KPIValues KpiValues { get; set; } = new KPIValues(false);
    }
}
