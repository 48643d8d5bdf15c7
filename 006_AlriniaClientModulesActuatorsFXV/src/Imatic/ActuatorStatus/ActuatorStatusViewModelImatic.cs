/*
 * Shows an Imatic actuator's communication error and pause state to the view, and offers a command
 * that restarts communication. The constructor builds the base status view model with an Imatic
 * torque view model. It turns the actuator's error and pause streams into bindable properties and
 * bases the command's availability on the error stream. The subscriptions and the command are all
 * added to the base CompositeDisposable, so they are disposed together. Running the command pauses
 * the communication manager, re-runs initialization over the existing connection streams, and then
 * resumes the manager.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ActuatorStatus;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.RemoteControl.Torque;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ActuatorStatus
{
    public class ActuatorStatusViewModelImatic : ActuatorStatusViewModelBase
    {
        private readonly ActuatorViewModel _actuatorViewModel;

        public ActuatorStatusViewModelImatic(ActuatorViewModel actuatorViewModel, List<Geometry> ledGeometriesList)
            : base(actuatorViewModel, ledGeometriesList, new TorqueViewModelImatic(actuatorViewModel.ActuatorSubject))
        {
            _actuatorViewModel = actuatorViewModel;

            // Emissions are moved to the main-thread scheduler so that change notifications reach
            // the view on the UI thread. The property reads false until the stream's first value
            // arrives.
            _isCommunicationErrorObservableAsPropertyHelper = (actuatorViewModel.Actuator as ImaticActuator)?.IsCommunicationError
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .ToProperty(this, nameof(IsCommunicationError), false)
                .DisposeWith(CompositeDisposable);

            _isCommunicationPausedObservableAsPropertyHelper = (actuatorViewModel.Actuator as ImaticActuator)?.IsCommunicationPaused
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .ToProperty(this, nameof(IsCommunicationPaused), false)
                .DisposeWith(CompositeDisposable);

            // Whether the command can execute follows the error stream: it is enabled while
            // IsCommunicationError is true and disabled once the stream emits false.
            ResumeCommunicationCommand = ReactiveCommand.CreateFromTask(ResumeCommunication, (_actuatorViewModel.Actuator as ImaticActuator)?.IsCommunicationError.ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler))
                .DisposeWith(CompositeDisposable);
        }

        private ReactiveCommand<RxVoid, RxVoid> _resumeCommunicationCommand;

        public ReactiveCommand<RxVoid, RxVoid> ResumeCommunicationCommand
        {
            get { return _resumeCommunicationCommand; }
            // PropertyChanged is raised only when a different command instance is assigned, so
            // assigning the same instance again sends no notification.
            protected set
            {
                if (Equals(_resumeCommunicationCommand, value))
                {
                    return;
                }
                
                _resumeCommunicationCommand = value;
                
                this.RaisePropertyChanged(nameof(ResumeCommunicationCommand));
            }
        }

        /// <summary>
        /// The order matters: pause the manager, re-run initialization on the same connection
        /// streams, then resume. The casts throw if the actuator has another type.
        /// </summary>
        private async Task ResumeCommunication()
        {
            await ((ImaticActuator)_actuatorViewModel.Actuator).CommunicationManager.PauseAsync();

            await ImaticActuatorInitializer.InitializeAsync(((ImaticActuator)_actuatorViewModel.Actuator).Connection.InputStream,
                ((ImaticActuator)_actuatorViewModel.Actuator).Connection.OutputStream, false, true);

            // This line runs only if InitializeAsync completes. If initialization throws, the
            // exception leaves the command and the manager stays paused.
            await ((ImaticActuator)_actuatorViewModel.Actuator).CommunicationManager.ResumeAsync();
        }

        private readonly ObservableAsPropertyHelper<bool> _isCommunicationErrorObservableAsPropertyHelper;
        /// <summary>
        /// Holds the last value the error stream emitted after main-thread marshalling.
        /// </summary>
        public bool IsCommunicationError => _isCommunicationErrorObservableAsPropertyHelper.Value;

        private readonly ObservableAsPropertyHelper<bool> _isCommunicationPausedObservableAsPropertyHelper;
        /// <summary>
        /// Holds the last pause-state value, starting as false, and updates through the same
        /// main-thread path as the error property.
        /// </summary>
        public bool IsCommunicationPaused => _isCommunicationPausedObservableAsPropertyHelper.Value;
    }
}
