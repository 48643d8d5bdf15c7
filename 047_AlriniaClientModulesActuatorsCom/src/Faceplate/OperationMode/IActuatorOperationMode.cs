using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode
{
    /// <summary>
    /// Operation mode (switch position) of the actuator and the modes that can be selected.
    /// </summary>
    public interface IActuatorOperationMode : IMonitorable, IDisposable
    {
        IObservable<bool> CanChangeMode { get; }

        IObservable<OperationModeItem> CurrentItem { get; }

        IReadOnlyCollection<OperationModeItem> Items { get; }

        DataObjectValueEnum OperationModeSwitchDataObject { get; }

        /// <summary>
        /// The result reports whether the device accepted the new mode.
        /// </summary>
        Task<bool> ChangeModeAsync(uint? value);
    }
}
