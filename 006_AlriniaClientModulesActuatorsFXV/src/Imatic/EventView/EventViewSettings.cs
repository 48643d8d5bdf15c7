using System;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.EventView
{
    /// <summary>
    /// Stored settings of the event view: how many events are read from the actuator.
    /// </summary>
    [Serializable]
    public class EventViewSettings
    {
        public int RecordCount { get; set; } = 10;
    }
}
