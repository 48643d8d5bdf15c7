/*
 * Keeps a bounded in-memory history of log entries on behalf of a Logger parent. Each Write gets
 * the fieldbus and device indexes of the source object, builds a LoggerEventArgs and offers it to
 * LogEvent subscribers first. An entry that a subscriber marks as handled is returned without
 * being queued or echoed. Otherwise it goes into a queue that drops its oldest entry once the
 * capacity is reached, and it is printed through Info when EnableDebug is set. The queue is
 * created lazily on the first Write and discarded by Clear, which also sets the capacity for the
 * next queue.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public class Logging
    {
        #region public fields

        public event EventHandler<LoggerEventArgs> LogEvent;
        /// <summary>
        /// Defaults to true, so every queued entry is also echoed through Info.WriteLine unless a
        /// caller turns this off.
        /// </summary>
        public bool EnableDebug { get; set; } = true;

        #endregion

        #region private fields

        /// <summary>
        /// Supplies the source for the overloads that take no source object, and the fieldbus named
        /// in the error text; it may be null, which the ?. accesses allow.
        /// </summary>
        private Logger _parent;
        /// <summary>
        /// Held while trimming and adding, so the capacity check and the enqueue act as one step.
        /// </summary>
        private readonly object _queueLock = new object();
        private Queue<LoggerEventArgs> _queue;
        private int _capacity;

        #endregion

        #region construct

        public Logging(Logger parent, int capacity)
        {
            _parent = parent;
            _capacity = capacity;
        }

        #endregion

        #region write

        /// <summary>
        /// Simple Log-Event
        /// </summary>
        /// <param name="baseOb">Device or Fieldbus object</param>
        /// <param name="errId">Error identifier, if the log is error</param>
        /// <param name="message">Message string</param>
        /// <param name="callerPath">Catches current compile-unit path automatically</param>
        /// <param name="callerMethod">Catches current method automatically</param>
        /// <returns>Return logged EventArgs</returns>
        public LoggerEventArgs Write(object baseOb, ErrorId errId, string message,
            [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMethod = "")
        {
            LoggerEventArgs eventArg = null;
            IFieldbus fieldbus = null;
            try
            {
                int idxFbus;
                int idxDevice;
                // The indexes come from the out parameters; a null return means no fieldbus was
                // found for baseOb, and only then does the parent's fieldbus stand in for the
                // error text.
                IFieldbus fieldbusCheck = FbusInfo.GetIds(baseOb, out idxFbus, out idxDevice);
                fieldbus = fieldbusCheck;
                if (fieldbusCheck == null)
                {
                    fieldbus = _parent?.Fieldbus;
                }

                // Created on demand, so after Clear the next Write builds a fresh queue with the
                // capacity Clear stored.
                if (_queue == null)
                {
                    _queue = new Queue<LoggerEventArgs>(_capacity);
                }

                eventArg = new LoggerEventArgs(idxFbus, idxDevice, errId, message, callerPath, callerMethod);
                // Subscribers run before queuing and can set IsHandled to keep the entry out of
                // the history and the debug output.
                LogEvent?.Invoke(this, eventArg);
                if (eventArg.IsHandled)
                {
                    return eventArg;
                }

                lock (_queueLock)
                {
                    // Example: with capacity 3 and three entries queued, the fourth Write removes
                    // the oldest entry before adding, so the count stays at 3.
                    if (_queue.Count >= _capacity)
                    {
                        _queue.Dequeue();
                    }

                    _queue.Enqueue(eventArg);
                }

                if (EnableDebug)
                {
                    Info.WriteLine(eventArg.ToString());
                }
            }
            catch (Exception e)
            {
                // Failures inside logging are written to Info with the caller location and
                // fieldbus identity instead of being rethrown; the returned args carry indexes 0,0
                // and ErrorId.LoggerError and are never queued.
                var fieldbusText = fieldbus == null
                    ? "FBus = null"
                    : $"FBus: {fieldbus.Id}, {fieldbus.FieldbusType}, {fieldbus.DriverInfo}";
                var text = e.Message + ": " + fieldbusText;
                Info.WriteLine("Error within Logging (" + callerPath + "." + callerMethod + "): " + text);
                eventArg = new LoggerEventArgs(0, 0, ErrorId.LoggerError, text,
                  callerPath, callerMethod);
            }

            return eventArg;
        }

        /// <summary>
        /// The shorter overloads fill in ErrorId.NoError and/or the parent's fieldbus as the
        /// source, and forward the caller path and method they captured, so the entry names the
        /// original caller.
        /// </summary>
        public LoggerEventArgs Write(object baseOb, string message, [CallerFilePath] string callerPath = "",
            [CallerMemberName] string callerMethod = "") =>
          Write(baseOb, ErrorId.NoError, message, callerPath, callerMethod);

        public LoggerEventArgs Write(ErrorId errId, string message, [CallerFilePath] string callerPath = "",
            [CallerMemberName] string callerMethod = "") =>
          Write(_parent?.Fieldbus, errId, message, callerPath, callerMethod);

        public LoggerEventArgs Write(string message, [CallerFilePath] string callerPath = "",
            [CallerMemberName] string callerMethod = "") =>
          Write(_parent?.Fieldbus, ErrorId.NoError, message, callerPath, callerMethod);

        #endregion

        #region get

        /// <summary>
        /// Empties and drops the queue; the new capacity only takes effect when the next Write
        /// creates a queue.
        /// </summary>
        public void Clear(int newCapacity = 100)
        {
            _queue?.Clear();
            _capacity = newCapacity;
            _queue = null;
        }

        /// <summary>
        /// Returns a copy in queue order, oldest entry first, and an empty array before the first
        /// Write or after Clear.
        /// </summary>
        public LoggerEventArgs[] GetList()
        {
            if (_queue == null)
            {
                return new LoggerEventArgs[] { };
            }

            return _queue.ToArray();
        }

        #endregion
    }
}
