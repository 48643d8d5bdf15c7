using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;

using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base
{
    /// <summary>
    /// Base for parts that monitor data objects of the device. The helpers register this instance
    /// as the caller and skip data objects the device does not provide (null).
    /// </summary>
    public abstract class MonitoringBase : IMonitorable
    {
        #region Methods

        public abstract Task Init();

        public abstract Task Uninit();

        /// <summary>
        /// False when the data object is missing or monitoring could not be started.
        /// </summary>
        protected Task<bool> StartMonitoringAsync(DataObject dataObject)
        {
            return dataObject == null ? Task.FromResult(false) : dataObject.StartMonitoringAsync(this);
        }

        protected Task<bool> StopMonitoringAsync(DataObject dataObject)
        {
            return dataObject == null ? Task.FromResult(false) : dataObject.StopMonitoringAsync(this);
        }

        /// <summary>
        /// A single read, for devices where the value cannot be monitored.
        /// </summary>
        protected Task<bool> ReadValueAsync(DataObject dataObject)
        {
            return dataObject == null ? Task.FromResult(false) : dataObject.ReadValueAsync();
        }
        #endregion
    }
}
