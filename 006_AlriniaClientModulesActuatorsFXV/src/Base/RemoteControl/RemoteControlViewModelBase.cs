/*
 * Base view model for an actuator's remote control window. The constructor reads the serial number
 * from the actuator's metadata stream and builds the LED and position child view models from the
 * same actuator subject. It also loads the circular display mode from the settings manager.
 * Subclasses fill in the open, close and stop commands and the torque view model through protected
 * setters. Changing the display mode writes it back to the setting and saves it. DisposeImpl
 * disposes the child view models, and closing releases remote control for the Renlanix subclass.
 */
using System.Reactive.Disposables.Fluent;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Renlanix.RemoteControl;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Led;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Position;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Torque;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl
{
    public class RemoteControlViewModelBase : BaseWindowViewModel
    {
        public const string NotAvailable = "n/a";

        /// <summary>
        /// Subclasses assign the open, close and stop commands; each setter skips equal values, so
        /// bindings only see real replacements.
        /// </summary>
        private ReactiveCommand<RxVoid, bool> _openCommand;
        public ReactiveCommand<RxVoid, bool> OpenCommand
        {
            get => _openCommand;
            protected set
            {
                if (Equals(_openCommand, value))
                {
                    return;
                }

                _openCommand = value;
                this.RaisePropertyChanged();
            }
        }

        private ReactiveCommand<RxVoid, bool> _closeCommand;
        public ReactiveCommand<RxVoid, bool> CloseCommand
        {
            get => _closeCommand;
            protected set
            {
                if (Equals(_closeCommand, value))
                {
                    return;
                }

                _closeCommand = value;
                this.RaisePropertyChanged();
            }
        }


        private ReactiveCommand<RxVoid, bool> _stopCommand;
        public ReactiveCommand<RxVoid, bool> StopCommand
        {
            get => _stopCommand;
            protected set
            {
                if (Equals(_stopCommand, value))
                {
                    return;
                }

                _stopCommand = value;
                this.RaisePropertyChanged();
            }
        }


        private readonly ObservableAsPropertyHelper<string> _serialNumber;
        /// <summary>
        /// Null when the settings manager has no CircularDisplayMode setting or it is not a
        /// BooleanUiSetting; the display mode then lives in memory only.
        /// </summary>
        private readonly BooleanUiSetting _isCircularDisplayModeSetting;
        private bool _useCircularDisplayMode;

        public RemoteControlViewModelBase(BehaviorSubjectEx<IActuator> actuatorObs,
                                          List<Geometry> ledGeometriesList)
        {
            // Switch follows the metadata stream of whichever actuator the subject currently
            // holds, so the serial number updates when the actuator is replaced.
            _serialNumber = Observable.Switch(actuatorObs.GetSubject()
                            .Select(x => x.ActuatorMetadata))
                            .Select(x => x.SerialNumber)
                            .ToProperty(this, x => x.SerialNumber)
                            .DisposeWith(CompositeDisposable);

            LedsViewModel = new LedsViewModel(actuatorObs, ledGeometriesList);
            PositionViewModel = new PositionViewModel(actuatorObs);

            _isCircularDisplayModeSetting =
                SettingsManager.Instance.GetSetting(SettingType.CircularDisplayMode) as BooleanUiSetting;
            if (_isCircularDisplayModeSetting != null)
            {
                // Goes through the setter. A stored true differs from the false default, so the
                // setter writes true back and saves once. A stored false returns early without
                // saving.
                UseCircularDisplayMode = _isCircularDisplayModeSetting.Value;
            }
        }

        public bool UseCircularDisplayMode
        {
            get => _useCircularDisplayMode;
            set
            {
                if (_useCircularDisplayMode == value)
                {
                    return;
                }

                // The setting is written and saved only after the field actually changed, so
                // repeated identical assignments never reach Save.
                this.RaiseAndSetIfChanged(ref _useCircularDisplayMode, value);
                if (_isCircularDisplayModeSetting != null)
                {
                    _isCircularDisplayModeSetting.Value = value;
                    SettingsManager.Instance.Save();
                }
                this.RaisePropertyChanged();
            }
        }

        public LedsViewModel LedsViewModel { get; }

        public PositionViewModel PositionViewModel { get; }

        /// <summary>
        /// May stay null if a subclass never sets it, which the null-conditional call in
        /// DisposeImpl allows for.
        /// </summary>
        private TorqueViewModelBase _torqueViewModel;

        public TorqueViewModelBase TorqueViewModel
        {
            get => _torqueViewModel;
            protected set
            {
                if (Equals(_torqueViewModel, value))
                {
                    return;
                }

                _torqueViewModel = value;
                this.RaisePropertyChanged();
            }
        }

        protected override void DisposeImpl()
        {
            // The child view models are created by this class or its subclasses and belong to this
            // instance, so they are disposed before base cleanup runs.
            LedsViewModel.Dispose();
            PositionViewModel.Dispose();
            TorqueViewModel?.Dispose();
            base.DisposeImpl();
        }

        public string SerialNumber => _serialNumber.Value;

        /// <summary>
        /// On any close, an Renlanix view releases remote control first if the release command can
        /// run, so control is not left held after the window goes; closing is never vetoed.
        /// </summary>
        protected override async Task<bool> OnClosing(bool result)
        {
            if (this is RemoteControlViewModelRenlanix renlanixViewModel)
            {
                // The cast to ICommand queries CanExecute, so release runs only when the command
                // currently allows it; awaiting Execute waits for the command to finish before
                // closing goes on.
                if (((ICommand)renlanixViewModel.ReleaseRemoteControlCommand).CanExecute(null))
                {
                    await renlanixViewModel.ReleaseRemoteControlCommand.Execute();
                }
            }

            return true;
        }
    }
}
