/*
 * A byte queue that producers fill with Add and consumers drain with Get, with both guarded by one
 * lock. A consumer that needs a certain number of bytes calls WaitForData. That stores the count
 * in _triggerValue and blocks on an AutoResetEvent, and each Add signals the event once enough
 * bytes are queued. WaitForDataAndGet and GetAsync pair the wait with a read. Cancel wakes a
 * waiter early, and adds past MaxCount are rejected and counted as lost.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public class DataBuffer
    {
        #region "Members"

        private readonly int _id;
        /// <summary>
        /// The byte count the current waiter needs. 0 means nobody is waiting, and Add then skips
        /// the check.
        /// </summary>
        private int _triggerValue;
        private readonly object _lockGet = new object();
        private AutoResetEvent _triggerEvent = new AutoResetEvent(false);
        private int _notifyNumber = 20;
        private int _currentNotifyIndex;

        public event EventHandler DataCheckEvent;
        public event EventHandler DataAdded;

        public Queue<byte> Buffer { get; }

        public bool IgnoreTimeoutException { get; set; }

        #endregion

        #region "Properties"

        public int Count => Buffer.Count;

        public int MaxCount { get; set; }

        public int LostDataCount { get; private set; }
        public bool IsOverflow => LostDataCount > 0;

        #endregion

        #region "Functions"

        public DataBuffer(int id)
        {
            _id = id;
            Buffer = new Queue<byte>();
            // The default cap is ten million bytes. Add throws once Count plus the new bytes would
            // go above it.
            MaxCount = 10000000;
        }

        public void Clear()
        {
            lock (_lockGet)
            {
                Buffer.Clear();
                LostDataCount = 0;
            }
        }

        public void Add(byte data)
        {
            // On overflow CheckIfOverflow throws OverflowException to the caller of Add, and the
            // byte is not queued.
            if (CheckIfOverflow(1))
            {
                return;
            }
            lock (_lockGet)
            {
                Buffer.Enqueue(data);
            }

            HandleAddFinished();
        }

        public void Add(byte[] data)
        {
            // Hint: Must be safe if its invalid

            if (data == null)
            {
                return;
            }

            // The check covers the whole array: if it does not all fit, none of its bytes are
            // queued.
            if (CheckIfOverflow(data.Length))
            {
                return;
            }

            lock (_lockGet)
            {
                foreach (var d in data)
                {
                    Buffer.Enqueue(d);
                }
            }

            HandleAddFinished();
        }

        private void HandleAddFinished()
        {
            if (_triggerValue > 0)
            {
                lock (_lockGet)
                {
                    // The event is signalled only once the queue holds the awaited count. For
                    // example, a waiter for 10 bytes with 7 queued stays blocked when 2 more
                    // arrive and wakes on the next one.
                    if (Buffer.Count >= _triggerValue)
                    {
                        _triggerEvent.Set();
                    }
                }
            }

            // DataAdded is raised outside the lock and after the trigger check, on the thread that
            // called Add.
            DataAdded?.Invoke(this, EventArgs.Empty);
        }

        public byte Get()
        {
            lock (_lockGet)
            {
                // Dequeue throws InvalidOperationException when the queue is empty.
                return Buffer.Dequeue();
            }
        }

        public byte[] Get(int size)
        {
            lock (_lockGet)
            {
                // A negative size means take everything that is queued.
                if (size < 0)
                {
                    // Get all
                    size = Buffer.Count;
                }

                // Returns null rather than a partial read. Asking for 5 bytes with 3 queued leaves
                // all 3 in place, and size -1 on an empty queue also gives null.
                if ((size > Buffer.Count) || (size <= 0))
                {
                    // Not enough data, return nothing
                    return null;
                }

                var data = new byte[size];
                for (var i = 0; i < size; i++)
                {
                    data[i] = Buffer.Dequeue();
                }

                return data;
            }
        }

        public async Task<byte[]> GetAsync(int size, int timeout)
        {
            Exception exception = null;
            byte[] data = null;
            // The blocking wait runs on a pool thread. Its exception is captured and thrown again
            // here, so it comes out of the awaited task.
            await Task.Run(
                () =>
                {
                    try
                    {
                        data = WaitForDataAndGet(size, timeout);
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                    }
                });
            if (exception != null)
            {
                throw exception;
            }

            return data;
        }

        public void WaitForData(int size, int timeout)
        {
            // A size of 0 returns at once, and a negative size waits for at least one byte.
            if (size == 0)
            {
                return;
            }

            if (size < 0)
            {
                size = 1;
            }

            lock (_lockGet)
            {
                // When enough bytes are already queued, this returns without arming the trigger or
                // touching the event.
                if (Buffer.Count >= size)
                {
                    return;
                }

                _triggerValue = size;
                // While cancelling, the event is left signalled so the wait below returns at once
                // and keeps the wake-up from Cancel.
                if (!IsCancelling)
                {
                    _triggerEvent.Reset();
                }
            }

            // WaitOne returns false on timeout. A timeout of -1 waits without limit.
            var reset = _triggerEvent.WaitOne(timeout);
            // The trigger is disarmed whether the wait succeeded or timed out.
            _triggerValue = 0;

            // With IgnoreTimeoutException set, a timeout returns quietly. A following Get(size)
            // then gives null if too few bytes arrived.
            if (!reset && !IgnoreTimeoutException)
            {
                var text = Buffer.Count > 0 ? "Not enough data" : "No response";
                throw new IOException(string.Format("Timeout ({0} ms): {1} from device", timeout, text));
            }
        }

        public byte[] WaitForDataAndGet(int size, int timeout)
        {
            WaitForData(size, timeout);
            // Get may still return null here, for example after a Cancel or an ignored timeout.
            return Get(size);
        }

        private bool CheckIfOverflow(int toAdd)
        {
            if (Buffer.Count + toAdd > MaxCount)
            {
                // Lost bytes are counted before the throw, so IsOverflow stays true until Clear
                // resets the count.
                LostDataCount += toAdd;
                throw new OverflowException(
                    $"IO-Interface (DataBuffer): overflow: {Buffer.Count} + {toAdd} > {MaxCount}");
            }
            return false;
        }

        public void Cancel()
        {
            // The flag is not reset here. It stays set until the IsCancelling property is set
            // back.
            IsCancelling = true;
            _triggerEvent.Set();
        }

        public bool IsCancelling { get; set; }

        #endregion
    }
}
