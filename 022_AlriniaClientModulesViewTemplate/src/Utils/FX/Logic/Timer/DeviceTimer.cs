using System;
using System.Threading;
using Alrinia.Client.Modules.Utils.Common.Logic.Timer;

namespace Alrinia.Client.Modules.Utils.FX.Logic.Timer
{
    /// <summary>
    /// Desktop timer of the device services: raises Elapsed on a thread-pool thread every
    /// interval, from StartTimer until StopTimer or Close.
    /// </summary>
    public sealed class DeviceTimer : IDeviceTimer
    {
        private readonly object _sync = new object();
        private System.Threading.Timer _timer;

        public string Name { get; set; }

        public event EventHandler Elapsed;

        /// <summary>
        /// A restart begins a new full interval; an interval below 1 ms is taken as 1 ms.
        /// </summary>
        public void StartTimer(int milliseconds)
        {
            var interval = Math.Max(1, milliseconds);
            lock (_sync)
            {
                if (_timer == null)
                {
                    _timer = new System.Threading.Timer(OnTick, null, interval, interval);
                }
                else
                {
                    _timer.Change(interval, interval);
                }
            }
        }

        public void StopTimer()
        {
            lock (_sync)
            {
                _timer?.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        public void Close()
        {
            lock (_sync)
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        private void OnTick(object state)
        {
            Elapsed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Creates the desktop DeviceTimer for the device services.
    /// </summary>
    public class DeviceTimerFactory : IDeviceTimerFactory
    {
        public IDeviceTimer Create()
        {
            return new DeviceTimer();
        }
    }
}
