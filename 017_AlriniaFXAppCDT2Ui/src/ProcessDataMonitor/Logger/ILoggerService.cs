using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;



namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Logger
{
    /// <summary>
    /// Interface for logger service.
    /// </summary>
    public interface ILoggerService
    {
        #region Events

        /// <summary>
        /// Raised when the <see cref="ILoggerService.StartLoggingAsync(IList{UiDataObject},String,String)"/> method has finished successfully.
        /// </summary>
        event EventHandler LoggingStarted;

        /// <summary>
        /// Raised when the <see cref="ILoggerService.StopLoggingAsync"/> method has finished successfully.
        /// </summary>
        event EventHandler LoggingStopped;

        #endregion
        
        /// <summary>
        /// Gets if the hardware data object logging is started or not
        /// </summary>
        bool IsLoggingActive { get; }

        /// <summary>
        /// Gets the minimum date of the monitored hardware data objects (DataObjectHardwareDynamicConfiguration).
        /// Is null if isLoggingStarted is false
        /// </summary>
        DateTime? MinDate { get; }

        /// <summary>
        /// Gets the maximum date of the monitored hardware data objects (DataObjectHardwareDynamicConfiguration).
        /// Is null if isLoggingStarted is false
        /// </summary>
        DateTime? MaxDate { get; }

        /// <summary>
        /// Gets if the logging is in progress
        /// </summary>
        bool IsLoggingStarting { get; }

        /// <summary>
        /// Gets if the logging is in progress
        /// </summary>
        bool IsLoggingStopping { get; }

        /// <summary>
        /// The physical device on which the logging is performed.
        /// </summary>
        PhysicalDeviceViewModel PhysicalDeviceViewModel { get; set; }

        /// <summary>
        /// Starts the logging of all available hardware data objects (DataObjectHardwareDynamicConfiguration)
        /// </summary>
        /// <param name="dataObjects">The data objects for that the logging should be started</param>
        /// <param name="serialNo">The serial number of the connected device</param>
        /// <param name="orderNo">The order number of the connected device</param>
        Task StartLoggingAsync(IList<UiDataObject> dataObjects, string serialNo, string orderNo);

        /// <summary>
        /// Stops the logging of all available hardware data objects (DataObjectHardwareDynamicConfiguration)
        /// </summary>
        Task StopLoggingAsync();

        /// <summary>
        /// Resets everything
        /// </summary>
        void ResetLogging();

        /// <summary>
        /// Dispose all managed data as fast as possible
        /// </summary>
        void Dispose();
        
        /// <summary>
        /// Resets the min max date and calls the handlers of the corresponding events afterwards
        /// </summary>
        void ResetMinMaxDate();

        /// <summary>
        /// Gets raised if the MinDate is changed
        /// </summary>
        event EventHandler MinDateChanged;
        
        /// <summary>
        /// Gets raised if the MaxDate is changed
        /// </summary>
        event EventHandler MaxDateChanged;

        /// <summary>
        /// Gets raised if the logging was interrupted
        /// </summary>
        event EventHandler LoggingInterrupted;

        /// <summary>
        /// Add and Remove change the set of logged data objects and are asynchronous; await them
        /// before reading results.
        /// </summary>
        Task Add(UiDataObject dataObject);
        Task Remove(UiDataObject dataObject);


        // Determine Update Interval
        void SetTimerInterval(int intervalInMs);
        /// <summary>
        /// The interval is in milliseconds, matching the argument of SetTimerInterval.
        /// </summary>
        int GetTimerInterval();
    }
}
