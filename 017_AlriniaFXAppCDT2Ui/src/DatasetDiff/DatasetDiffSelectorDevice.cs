/*
 * Describes one device offered for dataset comparison: its identity, offline and connection flags,
 * firmware version and the configurations available for it.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    public class DatasetDiffSelectorDevice
    {
        public DatasetDiffSelectorDevice()
        {
            Configurations = new List<ConfigurationWrapper>();
        }

        public string SerialNumber { get; set; }
        public string OrderNumber { get; set; }
        public string DeviceName { get; set; }
        public bool IsOfflineDevice { get; set; }
        public bool IsConnected { get; set; }

        public string FirmwareVersion { get; set; }
        /// <summary>
        /// Get-only and created in the constructor, so it is never null. Callers add
        /// ConfigurationWrapper entries to this list; they cannot replace it.
        /// </summary>
        public List<ConfigurationWrapper> Configurations { get; }
    }
}
