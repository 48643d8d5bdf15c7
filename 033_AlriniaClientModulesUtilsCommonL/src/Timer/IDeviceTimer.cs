using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Timer
{
    /// <summary>
    /// A timer supplied by the platform (desktop or mobile) that raises <see cref="Elapsed"/> every interval.
    /// </summary>
    public interface IDeviceTimer
    {
        /// <summary>Name of the timer (for diagnostics).</summary>
        string Name { get; set; }

        /// <summary>Raised each time the interval has elapsed.</summary>
        event EventHandler Elapsed;

        /// <summary>Starts (or restarts) the timer with the interval in milliseconds.</summary>
        void StartTimer(int milliseconds);

        /// <summary>Stops the timer.</summary>
        void StopTimer();

        /// <summary>Stops the timer and frees its resources.</summary>
        void Close();
    }
}
