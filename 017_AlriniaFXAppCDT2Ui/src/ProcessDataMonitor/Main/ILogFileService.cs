using System;
using System.Threading.Tasks;



namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main
{
    /// <summary>
    /// Interface for logging.
    /// </summary>
    public interface ILogFileService
    {
        #region Representation

        #region · Properties ·

        /// <summary>
        /// Gets the current log file path.
        /// </summary>
        String FilePath { get; }

        /// <summary>
        /// Gets the directory that stores the log files.
        /// </summary>
        String LogFilesDirectory { get; }

        #endregion

        #region · Methods ·

        /// <summary>
        /// Initiate the logging.
        /// </summary>
        /// <param name="serialNo">The serial number of the connected device</param>
        /// <param name="orderNo">The order number of the connected device</param>
        /// <param name="uiDataObjects">A collection of all ui data objects that should be logged</param>
        /// <returns>A <see cref="Task"/> containing an <see cref="Void"/>, <see cref="Task.Result"/> contains an <see cref="Boolean"/> value to indicate succession.</returns>
        Task StartLoggingAsync(String serialNo, String orderNo, System.Collections.Generic.IList<UiDataObject> uiDataObjects);

        /// <summary>
        /// Stop the logging
        /// </summary>
        /// <returns>A <see cref="Task"/> containing an <see cref="Void"/>, <see cref="Task.Result"/> contains an <see cref="Boolean"/> value to indicate succession.</returns>
        Task StopLoggingAsync();

        /// <summary>
        /// Log the <see paramref="logMessage"/> in the log file.
        /// </summary>
        /// <param name="logMessage"> The log message.</param>
        void Log(String logMessage);

        /// <summary>
        /// Disposes the class
        /// </summary>
        void Dispose();

        /// <summary>
        /// Opens the log file directory in an explorer window.
        /// </summary>
        void OpenLogFilesDirectory();
        
        /// <summary>
        /// Safes the log file to a predefined path
        /// </summary>
        void SaveToLogFile();        

        #endregion

        #endregion
    }
}
