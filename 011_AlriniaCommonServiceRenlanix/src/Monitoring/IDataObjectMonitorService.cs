using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.Services.Device;

namespace Alrinia.Common.Service.Renlanix.Monitoring
{
    /// <summary>
    ///  A data object monitor service manages the data objects to read in.
    ///  These data objects are read automatically.
    ///  I.e.: the value of a data object automatically is updated when it was changed by the device.
    ///  This increases the performance because the data object does not need to be read in if its values are prompted or displayed.
    ///  A complete list, what is to be read in can be found at: <see cref="RenlanixDataManagerService.GetDataObjectIdList"/>
    /// </summary>
    public interface IDataObjectMonitorService
    {
        /// <summary>
        /// Pass MonitorDataOff the same source object that was given to MonitorDataOn. With
        /// readIfAlreadyMonitored left at its default of true, an id that is already monitored is
        /// read again.
        /// </summary>
        Task<uint> MonitorDataOn(uint dataObjectId, object source, bool readIfAlreadyMonitored = true);
        Task<uint> MonitorDataOff(uint dataObjectId, object source);
        /// <summary>
        /// The string overloads take the data object id as text and otherwise mirror the uint
        /// overloads.
        /// </summary>
        Task<uint> MonitorDataOn(string dataObjectId, object source, bool readIfAlreadyMonitored = true);
        Task<uint> MonitorDataOff(string dataObjectId, object source);

        IDeviceService DeviceService { get; set; }

        /// <summary>
        /// If the device communication is lost monitoring is suspended. This method is called when the device connection is re-established.
        /// </summary>
        void ResumeMonitoring();

        /// <summary>
        /// If the device communication is lost monitoring must be suspended. This is necessary because otherwise the monitoring response queue
        /// might overflow. This is a serious error!
        /// </summary>
        void SuspendMonitoring();
        void Clear();
    }
}
