/*
 * Buffers log lines in memory and appends them to a uniquely named .pdml file, alongside a .defs
 * file that describes each logged data object. StartLoggingAsync must run first: it picks the file
 * path, sets FilePath and DefsFilePath, writes the definitions and, if UseInternalTimer is set,
 * starts a one-second timer. Log may be called from any thread and only queues lines.
 * SaveToLogFile drains the queue into the file on each timer tick or when called directly.
 * StopLoggingAsync stops the timer and flushes once more.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Timer = System.Timers.Timer;
using PreciseDateTime = Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper.PreciseDateTime;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main
{
    public class LogFileService : ILogFileService
    {
        private readonly CDT2Settings _settings;

        /// <summary>
        /// Makes a SaveToLogFile call that arrives while another flush is writing return at once,
        /// instead of opening the same file a second time.
        /// </summary>
        private bool _isLogFileInUse;

        /// <summary>
        /// Shared by Log, which enqueues, and SaveToLogFile, which drains, so producers never wait
        /// for file I/O.
        /// </summary>
        private readonly ConcurrentQueue<string> _logs;

        private readonly Timer _timer;

        public LogFileService(CDT2Settings settings)
        {
            _settings = settings;
            _logs = new ConcurrentQueue<string>();
            // AutoReset is true, so the timer fires every second after Start until Stop.
            _timer = new Timer { AutoReset = true, Interval = 1000 };
            _timer.Elapsed += TimerOnElapsed;
        }

        /// <summary>
        /// When false, nothing flushes on its own; the caller must call SaveToLogFile, and
        /// StopLoggingAsync still flushes once at the end.
        /// </summary>
        public bool UseInternalTimer { get; set; }

        public string LogFilesDirectory => _settings.UserSettings.ProcessDataMonitorLogFilesDirectory;

        public void OpenLogFilesDirectory()
        {
            try
            {
                // UseShellExecute lets the operating system open the directory with its default
                // handler; any failure, such as a missing path, is shown in an error box rather
                // than thrown.
                Process.Start(new ProcessStartInfo(_settings.UserSettings.ProcessDataMonitorLogFilesDirectory) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(ex);
            }
        }

        /// <summary>
        /// Unhooks the tick handler so later ticks no longer trigger SaveToLogFile.
        /// </summary>
        public void Dispose()
        {
            if (_timer != null)
            {
                _timer.Elapsed -= TimerOnElapsed;
            }
        }

        private void TimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            SaveToLogFile();
        }

        public void SaveToLogFile()
        {
            // FilePath stays null until StartLoggingAsync has chosen a file, so calls made before
            // that write nothing.
            if (string.IsNullOrEmpty(FilePath))
            {
                return;
            }

            if (_logs.IsEmpty)
            {
                return;
            }

            if (_isLogFileInUse)
            {
                return;
            }

            try
            {
                _isLogFileInUse = true;

                using (var sw = File.AppendText(FilePath))
                {
                    // The loop runs until the queue is empty, so lines enqueued during the write
                    // also go into this same append.
                    while (!_logs.IsEmpty)
                    {
                        if (_logs.TryDequeue(out var log))
                        {
                            sw.WriteLine(log);
                        }
                    }
                }

                return;
            }
            catch (System.Exception)
            {
                // continue silently
                return;
            }
            finally
            {
                _isLogFileInUse = false;
            }
        }

        public string FilePath { get; private set; }

        public string DefsFilePath { get; private set; }

        public async Task StartLoggingAsync(string serialNo, string orderNo, IList<UiDataObject> uiDataObjects)
        {
            // Both values are cleaned before they are used as parts of the file name.
            serialNo = FileHelper.CleanFilePath(serialNo);
            orderNo = FileHelper.CleanFilePath(orderNo);

            // Runs the checks and file I/O on a thread-pool thread; the exception thrown inside
            // reaches the caller through the awaited task.
            await Task.Run(() =>
            {
                if (string.IsNullOrEmpty(LogFilesDirectory) || !Directory.Exists(LogFilesDirectory))
                {
                    throw new InvalidOperationException("Invalid Log Files Directory");
                }

                var now = PreciseDateTime.Now;
                var filePath = Path.Combine(LogFilesDirectory,
                    $"{orderNo}_{serialNo}_{now:yyyyMMdd_HHmmss}.pdml");
                var n = 0;
                // If the base name is already taken, suffixes _1, _2 and so on are tried until a
                // free name is found, so an earlier log is never appended to.
                while (File.Exists(filePath))
                {
                    n++;
                    filePath = Path.Combine(LogFilesDirectory,
                        $"{orderNo}_{serialNo}_{now:yyyyMMdd_HHmmss}_{n}.pdml");
                }
                // The .defs file shares the chosen log file's name and differs only in its
                // extension.
                DefsFilePath = filePath.Replace(".pdml", ".defs");
                FilePath = filePath;

                PrintDefsFile(DefsFilePath, uiDataObjects.Select(x => x.DataObject).ToList());

                if (UseInternalTimer)
                {
                    _timer.Start();
                }
            });
        }

        /// <summary>
        /// Builds one semicolon-separated line per object (ID, data type, display name, unit,
        /// options, min, max, scale factor), leaving empty any field that does not apply to its
        /// value kind.
        /// </summary>
        public static void PrintDefsFile(string defsFilePath, IList<DataObjectRenlanix> uiDataObjects)
        {
            var sb = new StringBuilder();

            foreach (var dataObjectRenlanix in uiDataObjects)
            {
                var unit = string.Empty;
                var rangeMin = string.Empty;
                var rangeMax = string.Empty;
                var scaleFactor = string.Empty;
                var options = string.Empty;

                // Value lists fill only options; for example, items Off=0 and On=1 give "[Off
                // (0),On (1)]", with commas only between items.
                if (dataObjectRenlanix.ValueAbstract is DataObjectValueList list)
                {
                    var stringBuilder = new StringBuilder();
                    stringBuilder.Append("[");

                    for (var j = 0; j < list.SelectableValueList.SelectableItems.Count; j++)
                    {
                        var item = list.SelectableValueList.SelectableItems[j];
                        stringBuilder.Append(item.ValueListItem.Name);
                        stringBuilder.Append(" (");
                        stringBuilder.Append(item.ValueListItem.Value);
                        stringBuilder.Append(")");

                        if (j < list.SelectableValueList.SelectableItems.Count - 1)
                        {
                            stringBuilder.Append(",");
                        }
                    }

                    stringBuilder.Append("]");

                    options = stringBuilder.ToString();
                }
                else if (dataObjectRenlanix.ValueAbstract is DataObjectValueScaled scaled)
                {
                    unit = scaled.UnitString;
                    rangeMin = scaled.ValueMin.ToString();
                    rangeMax = scaled.ValueMax.ToString();
                    // The scale factor is formatted with the invariant culture, while min and max
                    // use the current culture.
                    scaleFactor = scaled.ScaleFactor.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

                sb.AppendLine(
                    $"{dataObjectRenlanix.ID};{dataObjectRenlanix.DataType};{dataObjectRenlanix.DisplayName};{unit};{options};{rangeMin};{rangeMax};{scaleFactor}");
            }

            try
            {
                // AppendText creates the file if it is missing; write errors are ignored so that
                // starting a log does not fail.
                using (var sw = File.AppendText(defsFilePath))
                {
                    sw.Write(sb.ToString());
                }
            }
            catch (System.Exception)
            {
                // continue silently
            }
        }

        public async Task StopLoggingAsync()
        {
            await Task.Run(() =>
            {
                // Periodic flushing is stopped before the final SaveToLogFile writes whatever is
                // still queued.
                if (UseInternalTimer)
                {
                    _timer.Stop();
                }

                // save one last time
                SaveToLogFile();
            });
        }

        public void Log(string logMessage)
        {
            // Only queues the message; it reaches the file on the next SaveToLogFile.
            _logs.Enqueue(logMessage);
        }
    }
}
