using System;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.EventLog
{
    /// <summary>
    /// Reads the event log file of the device chunk by chunk.
    /// </summary>
    public class EventLogService
    {
        public const string EventLogFilePath = "EventLog/EventLog.bin";

        private readonly IFileManager _fileManager;

        public EventLogService(IFileManager fileManager)
        {
            _fileManager = fileManager ?? throw new ArgumentNullException(nameof(fileManager));
        }

        /// <summary>
        /// Token of the next read; set it before subscribing to ObservableObject.
        /// </summary>
        public CancellationToken CancelToken { get; set; }

        /// <summary>
        /// Each subscription reads the file once; every element carries the progress and the file
        /// as read so far, the last one the whole file. A cancelled read ends with
        /// OperationCanceledException.
        /// </summary>
        public IObservable<EventLogReadContext> ObservableObject =>
            Observable.Defer(() =>
            {
                var token = CancelToken;
                var file = new EventLogFile { FileName = "EventLog.bin", Path = EventLogFilePath, IsFileIncomplete = true };
                return _fileManager.ReadFile(EventLogFilePath, token)
                    .Select(chunk =>
                    {
                        token.ThrowIfCancellationRequested();
                        file.AddData(chunk.DataChunk);
                        if (chunk.IsCompleted)
                        {
                            file.IsFileIncomplete = chunk.Status != StatusCode.Success;
                        }

                        return new EventLogReadContext(chunk.Progress, file);
                    });
            });
    }

    /// <summary>
    /// State of an event log read.
    /// </summary>
    public class EventLogReadContext
    {
        public EventLogReadContext(double progress, EventLogFile eventLogFile)
        {
            Progress = progress;
            EventLogFile = eventLogFile;
        }

        public double Progress { get; }

        public EventLogFile EventLogFile { get; }
    }
}
