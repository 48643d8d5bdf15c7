using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Torque;

using System;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate
{
    /// <summary>
    /// Reasons why remote control may be refused. Only Ok allows it.
    /// </summary>
    public enum CanGetRemoteControl
    {
        Ok, ServiceDeactivated, WrongOperationMode,
        /// <summary>
        /// Imatic: remote control can be taken (Yes), or only if the integrated remote control allows it.
        /// </summary>
        Yes, DependsOnIntegratedRemoteControl,
        /// <summary>
        /// Seven: remote mode was lost because the actuator was switched to local mode.
        /// </summary>
        RemoteModeLostDueToActuatorLocalMode,

        /// <summary>
        /// Renlanix: the selector switch position does not allow remote control (No), or the
        /// current operation mode is not one the service may switch (CannotBeSet).
        /// </summary>
        No,
        CannotBeSet
    }

    public interface IActuatorFaceplate : IDisposable
    {
        
        #region Properties
        
        /// <summary>
        /// Null means the running state is not yet known.
        /// </summary>
        IObservable<bool?> IsRunningCloseStream { get; }

        IObservable<bool?> IsRunningOpenStream { get; }

        IObservable<bool> CanOperate { get; }

        /// <summary>
        /// Minimum user level needed to operate from the faceplate.
        /// </summary>
        int RequiredUserLevel { get; }

        /// <summary>
        /// Set end positions has a separate required level.
        /// </summary>
        int SetEndPositionsRequiredUserLevel { get; }

        /// <summary>
        /// LED indicators
        /// </summary>
        IActuatorLeds ActuatorLEDs { get; }

        IObservable<CanGetRemoteControl> CanGetRemoteControl { get; }

        IActuatorPosition Position { get; }
        
        IActuatorTorque Torque { get; }

        IActuatorOperationMode OperationMode { get; }

        IObservable<bool> CanExecuteStopCommand { get; }

        IObservable<bool> CanExecuteOpenCommand { get; }

        IObservable<bool> CanExecuteCloseCommand { get; }
        #endregion

        #region Methods

        /// <summary>
        /// The result reports whether the device accepted the command.
        /// </summary>
        Task<bool> OpenAsync();

        Task<bool> CloseAsync();

        Task<bool> StopAsync();

        Task<bool> ResetAsync();
        #endregion
    }
}
