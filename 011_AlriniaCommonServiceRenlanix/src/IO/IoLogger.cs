/*
 * Collects communication log entries process-wide. Each logged entry goes to a replay stream for
 * observers, to a ring buffer and optionally to trace output, while entries added as info are also
 * kept in a second buffer. Received byte chunks on connection types up to 2 can be reassembled per
 * ID into whole frames before they are logged. Both IoLogBuffer instances are created lazily by
 * CheckInitBuffers, which the add and array-reading paths call first; Reset discards them so they
 * are rebuilt with new capacities.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Logger.Common.Logic;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public static class IoLogger
    {
        private const int MaxCount = 500;
        /// <summary>
        /// Replays up to the last 500 entries to each new subscriber, which GetCommunicationLog2
        /// relies on to see recent history.
        /// </summary>
        private static readonly ReplaySubject<IoLog> IoLogSubject = new ReplaySubject<IoLog>(MaxCount);
        public static IObservable<IoLog> IoLogObs => IoLogSubject;

        public static int CapacityLog { get; private set; } = CapacityLogDefault;
        public static int CapacityInfo { get; private set; } = CapacityInfoDefault;

        public static bool EnableDebugOutput { get; set; } = true;
        private static bool _useLogVerbose = false;

        private static IoLogBuffer _bufferLog = null;
        private static IoLogBuffer _bufferInfo = null;

        /// <summary>
        /// Pending received bytes per log ID, together with the entry whose metadata the next
        /// complete frame will carry.
        /// </summary>
        private static readonly Dictionary<int, (IoLog frame, List<byte> data)> DictFrames = new Dictionary<int, (IoLog frame, List<byte> data)>();

        /// <summary>
        /// Copied into each buffer only at creation, so a change takes effect after Reset.
        /// </summary>
        public static bool UseBuffer { get; set; } = true;
        public static bool UseLogVerbose
        {
            get => _useLogVerbose;
            set
            {
                _useLogVerbose = value;
                // Pushes the new setting into buffers that already exist, since they copy it only
                // when constructed.
                CheckInitBuffers(true);
            }
        }
        public static bool MergeToFrame { get; set; } = true;
        public static int CounterLog { get; set; }
        public static int CounterInfo { get; set; }

        private const int CapacityLogDefault = 200;
        private const int CapacityInfoDefault = 100;

        public static void Reset(int capacityLog = 0, int capacityInfo = 0)
        {
            _bufferInfo = null;
            _bufferLog = null;
            
            // Zero keeps the current capacity, a negative value restores the default, and a
            // positive value is used as given.
            if (capacityLog != 0)
                CapacityLog = (capacityLog < 0) ? CapacityLogDefault : capacityLog;
            if (capacityInfo != 0)
                CapacityInfo = (capacityInfo < 0) ? CapacityInfoDefault : capacityInfo;

            CheckInitBuffers();
        }

        public static void AddLog(IoLog ioLog)
        {
            CheckInitBuffers();
            // Only received data chunks on connection type 2 or lower are held back for
            // reassembly; everything else is logged immediately.
            bool isFrameRecv = (MergeToFrame && ioLog.Received && ioLog.HasData && ioLog.ConnectionType <= 2);
            IoLog log = ioLog;
            if (isFrameRecv)
            {
                CreateFrame(log);
                return;
            }
            LogOut(log);
        }

        private static void LogOut(IoLog log)
        {
            IoLogSubject.OnNext(log);
            _bufferLog.Add(log);
            DebugLog(log);
        }

        public static void AddLog(int connectionType, int id, bool received, byte[] data = null, DateTime? timestamp = null, string info = null)
        {
            AddLog(new IoLog(connectionType, id, received, data, timestamp, info));
        }

        public static void AddLog(int connectionType, int id, string info = null, DateTime? timestamp = null)
        {
            AddLog(new IoLog(connectionType, id, false, null, timestamp, info));
        }

        public static void AddInfo(IoLog ioLog)
        {
            AddLog(ioLog);
            // The entry lands in both the main buffer, through AddLog, and the info buffer.
            _bufferInfo.Add(ioLog);
        }

        public static void AddInfo(int connectionType, int id, string info = null, DateTime? timestamp = null)
        {
            AddInfo(new IoLog(connectionType, id, false, null, timestamp, info));
        }

        public static void Debug(string msg)
        {
            if (EnableDebugOutput) Trace.WriteLine(msg);
        }

        public static string GetCommunicationLog(bool doReset = false)
        {
            // Before any buffer exists there is nothing to merge, so an empty string is returned.
            if (_bufferInfo == null || _bufferLog == null) return string.Empty;
            StringBuilder sb = new StringBuilder();

            var logs1 = _bufferInfo.GetLogs();
            var logs2 = _bufferLog.GetLogs();
            List<IoLog> logs = logs1.ToList();
            logs.AddRange(logs2);

            // OrderBy is stable, so entries with equal timestamps keep info-buffer-first order.
            var allLogs = logs.OrderBy(x => x.Timestamp).ToList();
            foreach (var log in allLogs)
            {
                string line = log.ToString();
                sb.AppendLine(line);
            }
            return sb.ToString();
        }


        public async static Task<string> GetCommunicationLog2(bool doReset = false)
        {
            StringBuilder sb = new StringBuilder();
            int counter = 0;

            // The capture runs on a pool thread; subscribing replays the stored entries at once,
            // each appended with a running counter and the minute:second time of capture.
            await Task.Run(async () =>
            {
                // Header
                sb.AppendLine($"[{counter++:D5},{DateTime.Now:mm:ss.fff}] === BEGIN ===");
                // Subscribe to IoLog
                var _sub = IoLogObs.Do(x =>
                {
                    sb.AppendLine($"[{counter++:D5},{DateTime.Now:mm:ss.fff}] {x}");
                }).Subscribe();

                // Wait for the last IoLog messages
                for (int i = 0; i < 10; i++)
                {
                    // Waits at most ten 50 ms steps for further entries, stopping early once the
                    // counter, which includes the header line, reaches 500.
                    if (counter >= MaxCount) break;
                    await Task.Delay(50);
                }
                // End of Log-Output
                sb.AppendLine($"[{counter++:D5},{DateTime.Now:mm:ss.fff}] === ENDE ===");
                // Unsubscribe
                _sub.Dispose();
            });


            return sb.ToString();
        }

        public static IoLog[] GetLogs(bool doReset = false)
        {
            CheckInitBuffers();
            return _bufferLog.GetLogs(doReset);
        }

        public static IoLog[] GetInfos(bool doReset = false)
        {
            CheckInitBuffers();
            return _bufferInfo.GetLogs(doReset);
        }

        /// <summary>
        /// Drains the info buffer and then the main buffer to the verbose log, emptying both.
        /// </summary>
        public static void Flush()
        {
            foreach (var log in GetInfos(true))
            {
                Log.Verbose(log.ToString());
            }
            foreach (var log in GetLogs(true))
            {
                Log.Verbose(log.ToString());
            }
        }

        private static void CheckInitBuffers(bool isNewSetting = false)
        {
            if (_bufferLog == null) _bufferLog = new IoLogBuffer(CapacityLog) { UseBuffer = UseBuffer, UseLogVerbose = UseLogVerbose };
            if (_bufferInfo == null) _bufferInfo = new IoLogBuffer(CapacityInfo) { UseBuffer = UseBuffer, UseLogVerbose = UseLogVerbose };
            if (isNewSetting)
            {
                _bufferInfo.UseLogVerbose = UseLogVerbose;
                _bufferLog.UseLogVerbose = UseLogVerbose;
            }
        }

        private static void DebugLog(IoLog log)
        {
            if (EnableDebugOutput) Trace.WriteLine($"[{log.Timestamp:HH:mm:ss.fff}] IoLog - " + log.ToString());
        }

        private static void CreateFrame(IoLog log)
        {
            if (log.Data == null) return;
            (IoLog frame, List<byte> data) itemData;
            // The first chunk for an ID creates a data-less copy that serves as the frame header.
            if (DictFrames.ContainsKey(log.Id)) itemData = DictFrames[log.Id];
            else
            {
                itemData = (log.CreateCopy(), new List<byte>());
                DictFrames[log.Id] = itemData;
            }

            List<byte> dataList = itemData.data; 
            dataList.AddRange(log.Data);

            // Logs so lange durchsuchen bis der Kanal wieder leer ist oder kein vollständiges Frame mehr da ist 
            while (dataList.Count >= 3)
            {
                // Example: bytes 10 00 05 give length 5 + 7 = 12; bytes FE 02 01 give 0x0102 =
                // 258, plus 7 gives 265.
                int frameLength = dataList[0] == 0xfe ? dataList[2] * 256 + dataList[1] : dataList[2];
                frameLength += 7;
                // An incomplete frame stays queued until later chunks with the same ID arrive.
                if (dataList.Count < frameLength) return;
                byte[] data = dataList.GetRange(0, frameLength).ToArray();
                dataList.RemoveRange(0, frameLength);
                // The emitted frame reuses the first chunk's copy, so it carries that chunk's
                // timestamp and connection data.
                IoLog frameLog = itemData.frame;
                frameLog.Data = data;
                frameLog.Info = "Frame";
                LogOut(frameLog);

                // Leftover bytes start a new frame whose metadata comes from the current chunk; an
                // emptied queue is dropped.
                if (dataList.Count == 0) DictFrames.Remove(log.Id);
                else
                {
                    itemData.frame = log.CreateCopy();
                    DictFrames[log.Id] = itemData;
                }
            }
        }

    }
}
