/*
 * Keeps the most recent log entries in a fixed-size ring buffer guarded by one lock, and can
 * mirror each entry to the application log. Add writes at a moving index that wraps to zero while
 * Counter keeps growing, so GetLogs can tell whether the ring has wrapped and return entries
 * oldest first.
 */
using System;
using System.Text;
using Alrinia.Client.Modules.Logger.Common.Logic;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public class IoLogBuffer
    {
        public int CapacityDefault { get; set; } = 200;
        private IoLog[] _buffer;
        /// <summary>
        /// Next write slot; wraps back to zero on reaching Capacity.
        /// </summary>
        private int _index = 0;

        public int Capacity { get; private set; }
        /// <summary>
        /// Total entries added since the last clear, not capped by Capacity.
        /// </summary>
        public int Counter { get; set; }
        public bool UseBuffer { get; set; } = true;
        public bool UseLogVerbose { get; set; } = false;

        private readonly object _logLock = new object();

        public IoLogBuffer(int capacity = -1)
        {
            Reset(capacity);
        }

        public void Reset(int capacity = 0)
        {
            // Zero keeps the current capacity and a negative value picks CapacityDefault; either
            // way the buffer is emptied.
            if (capacity < 1)
                capacity = (capacity < 0) ? CapacityDefault : Capacity;
            lock (_logLock)
            {
                Capacity = capacity;
                Clear();
            }
        }

        public void Add(IoLog ioLog)
        {
            if (UseBuffer)
            {
                lock (_logLock)
                {
                    // With UseBuffer set, a null entry or a non-positive capacity is ignored
                    // instead of stored.
                    if (ioLog == null || Capacity <= 0) return;
                    if (_buffer == null) _buffer = new IoLog[Capacity];
                    _buffer[_index++] = ioLog;
                    if (_index >= Capacity) _index = 0;
                    Counter++;
                }
            }
            // Mirroring happens outside the lock: entries with bytes go to verbose, events go to
            // info.
            if (UseLogVerbose)
            {
                if (ioLog.HasData)
                    Log.Verbose(ioLog.ToString());
                else
                    Log.Info(ioLog.ToString());
            }
        }

        public void Add(int connectionType, int id, bool received, byte[] data = null, DateTime? timestamp = null, string info = null)
        {
            Add(new IoLog(connectionType, id, received, data, timestamp, info));
        }

        public string GetLogsToString(bool doReset = false)
        {
            StringBuilder sb = new StringBuilder();

            IoLog[] logs = GetLogs(doReset);
            if (logs == null) return string.Empty;
            foreach (var log in logs)
            {
                string line = log.ToString();
                sb.AppendLine(line);
            }
            return sb.ToString();
        }

        public IoLog[] GetLogs(bool doReset = false)
        {
            IoLog[] logs = null;
            lock (_logLock)
            {
                // Example: Capacity 4 after six adds gives _index 2 and count 4; slots 2 and 3 are
                // copied first, then 0 and 1, oldest first.
                int count = (Counter > Capacity) ? Capacity : Counter;

                int bufferIndex = _index;
                logs = new IoLog[count];
                if (Counter == 0)
                {
                    return logs;
                }
                // Before the first wrap, the oldest entry sits at slot 0.
                if (Counter < Capacity) bufferIndex = 0;

                
                int low = count - bufferIndex;
                if (low > 0) Array.Copy(_buffer, bufferIndex, logs, 0, low);
                if (bufferIndex > 0) Array.Copy(_buffer, 0, logs, low, bufferIndex);
                // Clearing inside the same lock keeps an Add from slipping in between the copy and
                // the reset.
                if (doReset) Clear();                
            }
            return logs;
        }

        public void Flush()
        {
            foreach (var log in GetLogs(true))
            {
                Log.Verbose(log.ToString());
            }
        }

        private void Clear()
        {
            _buffer = new IoLog[Capacity];
            _index = Counter = 0;
        }
    }
}
