/*
 * Status view model for Seven actuators that reuses the LED status logic of
 * ActuatorStatusViewModelBase. It passes that base the actuator view model, the LED geometries and
 * a TorqueViewModelImatic built from the actuator's ActuatorSubject. It adds a
 * resume-communication command slot and two read-only communication flags.
 */
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using System.Windows.Media;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ActuatorStatus;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.RemoteControl.Torque;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Seven.ActuatorStatus
{
    /// <summary>
    /// Statusmeldungen mit LED's
    /// </summary>
    public class ActuatorStatusViewModelSeven : ActuatorStatusViewModelBase
    {
        private readonly ActuatorViewModel _actuatorViewModel;
        private ReactiveCommand<RxVoid, RxVoid> _resumeCommunicationCommand;
        private readonly ObservableAsPropertyHelper<bool> _isCommunicationErrorObservableAsPropertyHelper;
        private readonly ObservableAsPropertyHelper<bool> _isCommunicationPausedObservableAsPropertyHelper;

        public ActuatorStatusViewModelSeven(ActuatorViewModel actuatorViewModel, List<Geometry> ledGeometriesList)
            : base(actuatorViewModel, ledGeometriesList, new TorqueViewModelImatic(actuatorViewModel.ActuatorSubject))
        {
            _actuatorViewModel = actuatorViewModel;
        }

        /// <summary>
        /// Raises PropertyChanged only when a different command instance is assigned, so bindings
        /// are not refreshed for the same command; only derived classes can set it.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> ResumeCommunicationCommand
        {
            get => _resumeCommunicationCommand;
            protected set
            {
                if (Equals(_resumeCommunicationCommand, value))
                    return;

                _resumeCommunicationCommand = value;
                this.RaisePropertyChanged(nameof(ResumeCommunicationCommand));
            }
        }

        private async Task ResumeCommunication()
        {
        }
        /// <summary>
        /// Both flags read their ObservableAsPropertyHelper and fall back to false while that
        /// helper is null.
        /// </summary>
        public bool IsCommunicationError => _isCommunicationErrorObservableAsPropertyHelper?.Value ?? false;
        public bool IsCommunicationPaused => _isCommunicationPausedObservableAsPropertyHelper?.Value ?? false;

    }
}
