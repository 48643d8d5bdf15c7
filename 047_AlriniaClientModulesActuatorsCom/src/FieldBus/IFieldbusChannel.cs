using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus
{
    /// <summary>
    /// State of one fieldbus channel: bus active, data exchange running, master active.
    /// </summary>
    public interface IFieldbusChannel
    {
        IObservable<bool> Active { get; }

        IObservable<bool> DataEx { get; }

        IObservable<bool> MasterActive { get; }
    }
}
