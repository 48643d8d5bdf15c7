using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led
{
    /// <summary>
    /// Monitored LED. Its streams are expected to update only while it is initialized.
    /// </summary>
    public interface IActuatorLed : IMonitorable
    {
        #region Properties

        string DebugTag { get; }

        /// <summary>
        /// LED is active
        /// </summary>
        IObservable<bool?> Active { get; }

        /// <summary>
        /// Foreground color of LED
        /// </summary>
        IObservable<ActuatorLedColor> Color { get; }

        /// <summary>
        /// LED description in the non active state
        /// </summary>
        IObservable<string> DescriptionTextId { get; }
        #endregion
    }
}
