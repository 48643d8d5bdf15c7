/*
 * Manages a process controller test session against a connected device through a set of device
 * data objects, which a Renlanix repository provides. The constructor looks up each object by its
 * parameter or process-data identifier and keeps the ones it finds for a later read. It also
 * counts motor starts from the two motor output values. Init lifts the read-only flag on the
 * tuning settings and reads every found object from the device. StartTest switches on monitoring
 * of the live values and force-writes the settings, while StopTest switches monitoring off.
 * Picking a predefined setting sets the tuning values locally, and disposing restores the
 * read-only flag and stops the test.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.Models;
using ReactiveUI;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Common.Service.Renlanix.Services.Device;

namespace Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.Services
{
    /// <summary>
    /// RaiseAndSetIfChanged and CompositeDisposable are not declared in this class; they come from
    /// DisposableNotifyObject, which handles change notification and subscription cleanup.
    /// </summary>
    public class ProcessControllerService : DisposableNotifyObject
    {
        #region Fields

        private readonly RenlanixService _renlanixService;
        private bool _testStarted;
        /// <summary>
        /// Built lazily by MonitoringObjects on first access and cached afterwards.
        /// </summary>
        private IEnumerable<DataObjectRenlanix> _monitoringObjects;
        /// <summary>
        /// Built lazily by SettingsObjects on first access and cached afterwards.
        /// </summary>
        private IEnumerable<DataObjectRenlanix> _settingsObjects;
        /// <summary>
        /// The data object fields below are assigned only by Create in the constructor. Each stays
        /// null when the repository has no object for its identifier or the object has a different
        /// value type.
        /// </summary>
        private readonly DataObjectRenlanix<DataObjectValueScaled> _proportionalGain;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _resetTime;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _rateTime;
        private readonly DataObjectRenlanix<DataObjectValueEnum> _setpointSource;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _internalSetpoint;
        private readonly DataObjectRenlanix<DataObjectValueEnum> _controlSwitchPosition;
        private readonly DataObjectRenlanix<DataObjectValueEnum> _modulatingBehaviour;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _outerDeadBandOpen;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _outerDeadBandClose;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _innerDeadBandOpen;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _innerDeadBandClose;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _actualPosition;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _setpoint;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _processSetpoint;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _processActual;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _deadTime;
        private readonly DataObjectRenlanix<DataObjectValueBool> _motorDrivesOpen;
        private readonly DataObjectRenlanix<DataObjectValueBool> _motorDrivesClose;
        private EPredefinedSetting _selectedPredefinedSetting;
        /// <summary>
        /// Counts true values seen on either motor output since the last StartTest, which resets it
        /// to zero.
        /// </summary>
        private uint _motorStarts;

        /// <summary>
        /// Raised with true once monitoring has been switched on in StartTest, and with false at
        /// the end of every StopTest.
        /// </summary>
        public event EventHandler<bool> TestExecutionChanged;

        /// <summary>
        /// Holds only the non-null objects from Create, in constructor order, and is the list Init
        /// reads from the device.
        /// </summary>
        private readonly List<DataObjectRenlanix> _allDataObjects = new List<DataObjectRenlanix>();

        #endregion

        #region Properties
        public bool TestStarted
        {
            get => _testStarted;

            set
            {
                // Raises a change notification only when the value actually differs.
                RaiseAndSetIfChanged(ref _testStarted, value);
            }
        }

        public DataObjectRenlanix<DataObjectValueScaled> ProportionalGain => _proportionalGain;

        public DataObjectRenlanix<DataObjectValueScaled> ResetTime => _resetTime;

        public DataObjectRenlanix<DataObjectValueScaled> RateTime => _rateTime;

        public DataObjectRenlanix<DataObjectValueEnum> SetpointSource => _setpointSource;

        public DataObjectRenlanix<DataObjectValueScaled> InternalSetpoint => _internalSetpoint;

        public DataObjectRenlanix<DataObjectValueEnum> ControlSwitchPosition => _controlSwitchPosition;

        public DataObjectRenlanix<DataObjectValueEnum> ModulatingBehaviour => _modulatingBehaviour;

        public DataObjectRenlanix<DataObjectValueScaled> OuterDeadBandOpen => _outerDeadBandOpen;

        public DataObjectRenlanix<DataObjectValueScaled> OuterDeadBandClose => _outerDeadBandClose;

        public DataObjectRenlanix<DataObjectValueScaled> InnerDeadBandOpen => _innerDeadBandOpen;

        public DataObjectRenlanix<DataObjectValueScaled> InnerDeadBandClose => _innerDeadBandClose;

        public DataObjectRenlanix<DataObjectValueScaled> ActualPosition => _actualPosition;

        public DataObjectRenlanix<DataObjectValueScaled> Setpoint => _setpoint;

        public DataObjectRenlanix<DataObjectValueScaled> ProcessSetpoint => _processSetpoint;

        public DataObjectRenlanix<DataObjectValueScaled> ProcessActual => _processActual;

        public DataObjectRenlanix<DataObjectValueScaled> DeadTime => _deadTime;

        public DataObjectRenlanix<DataObjectValueBool> MotorDrivesClose => _motorDrivesClose;

        public DataObjectRenlanix<DataObjectValueBool> MotorDrivesOpen => _motorDrivesOpen;

        /// <summary>
        /// Holds the live position, setpoint, process values and motor outputs, whose monitoring
        /// flag StartTest and StopTest switch.
        /// </summary>
        private IEnumerable<DataObjectRenlanix> MonitoringObjects => _monitoringObjects ??= new List<DataObjectRenlanix>
        {
            ActualPosition,
            Setpoint,
            ProcessSetpoint,
            ProcessActual,
            MotorDrivesClose,
            MotorDrivesOpen,
        };

        /// <summary>
        /// Holds the five tuning and setpoint objects. Init lets them bypass read-only, StartTest
        /// force-writes them, and DisposeImpl restores read-only. Dead time, the deadbands, the
        /// control switch position and the modulating behaviour are in neither list, so they are
        /// only read by Init.
        /// </summary>
        private IEnumerable<DataObjectRenlanix> SettingsObjects => _settingsObjects ??= new List<DataObjectRenlanix>
        {
            ProportionalGain,
            ResetTime,
            RateTime,
            SetpointSource,
            InternalSetpoint,
        };

        /// <summary>
        /// Pairs each preset with display text, shown as "-" for Undefined.
        /// </summary>
        public List<ValueDisplayItem<EPredefinedSetting>> PredefinedSettings { get; } = new List<ValueDisplayItem<EPredefinedSetting>>
        {
            new ValueDisplayItem<EPredefinedSetting>(EPredefinedSetting.Undefined, "-"),
            new ValueDisplayItem<EPredefinedSetting>(EPredefinedSetting.SlowProcess, SoftwareTexts.T_ProcessController_SlowProcess),
            new ValueDisplayItem<EPredefinedSetting>(EPredefinedSetting.MidProcess, SoftwareTexts.T_ProcessController_MidProcess),
            new ValueDisplayItem<EPredefinedSetting>(EPredefinedSetting.FastProcess, SoftwareTexts.T_ProcessController_FastProcess),
        };

        public EPredefinedSetting SelectedPredefinedSetting
        {
            get => _selectedPredefinedSetting;
            set
            {
                // Skips UpdateSettings when the value is unchanged, so selecting the same preset
                // again does not overwrite values the user has edited since.
                if (!RaiseAndSetIfChanged(ref _selectedPredefinedSetting, value))
                {
                    return;
                }

                UpdateSettings(value);
            }
        }

        public uint MotorStarts
        {
            get => _motorStarts;
            set { RaiseAndSetIfChanged(ref _motorStarts, value); }
        }

        #endregion

        #region Constructors

        public ProcessControllerService(RenlanixService renlanixService)
        {
            _renlanixService = renlanixService;
            // Runs before any data object is looked up, but the Undefined branch of UpdateSettings
            // writes nothing, so no object is touched here.
            SelectedPredefinedSetting = EPredefinedSetting.Undefined;

            // Identifiers come from parameter ids (PRM_*) and process-data ids. Create resolves
            // each one, so the order here is the order in which Init reads the objects.
            Create(ref _proportionalGain, DataObjectHelper.GetIdentifier(ParameterId.PRM_225_ProportionalGainKp));
            Create(ref _resetTime, DataObjectHelper.GetIdentifier(ParameterId.PRM_226_ResetTimeTi));
            Create(ref _rateTime, DataObjectHelper.GetIdentifier(ParameterId.PRM_227_RateTimeTd));
            Create(ref _setpointSource, DataObjectHelper.GetIdentifier(ParameterId.PRM_218_SetpointSource));
            Create(ref _internalSetpoint, DataObjectHelper.GetIdentifier(ParameterId.PRM_3589_InternalSetpoint));
            Create(ref _controlSwitchPosition, DataObjectHelper.GetIdentifier(ProcDataId.PZD_112_ControlSwitchPosition));
            Create(ref _modulatingBehaviour, DataObjectHelper.GetIdentifier(ParameterId.PRM_4270_ModulatingBehaviour));
            Create(ref _deadTime, DataObjectHelper.GetIdentifier(ParameterId.PRM_86_Totzeit));
            Create(ref _outerDeadBandOpen, DataObjectHelper.GetIdentifier(ProcDataId.OuterDeadbandOpen));
            Create(ref _outerDeadBandClose, DataObjectHelper.GetIdentifier(ProcDataId.OuterDeadbandClose));
            Create(ref _innerDeadBandOpen, DataObjectHelper.GetIdentifier(ProcDataId.InnerDeadbandOpen));
            Create(ref _innerDeadBandClose, DataObjectHelper.GetIdentifier(ProcDataId.InnerDeadbandClose));
            Create(ref _actualPosition, DataObjectHelper.GetIdentifier(ProcDataId.PZD_2_Position));
            Create(ref _setpoint, DataObjectHelper.GetIdentifier(ProcDataId.ControllerSetpoint));
            Create(ref _processSetpoint, DataObjectHelper.GetIdentifier(ProcDataId.ProcessSetpointMA0));
            Create(ref _processActual, DataObjectHelper.GetIdentifier(ProcDataId.ActualProcessValueMA0));
            Create(ref _motorDrivesClose, DataObjectHelper.GetIdentifier(ProcDataId.OutputMotorRunsCCW));
            Create(ref _motorDrivesOpen, DataObjectHelper.GetIdentifier(ProcDataId.OutputMotorRunsCW));
            // Each true emission from the open output adds one to MotorStarts; a sequence true,
            // false, true adds 2, and null counts as false. Observing on the main thread means the
            // MotorStarts change notification is raised there.
            ReactiveUI.Primitives.LinqExtensions.ObserveOn(MotorDrivesOpen.Value.ValueBaseObs.GetSubject(), RxSchedulers.MainThreadScheduler).Subscribe(x =>
            {
                if (x.GetValueOrDefault())
                {
                    MotorStarts++;
                }
            }).DisposeWith(CompositeDisposable);

            // Close output starts feed the same counter as open output starts.
            ReactiveUI.Primitives.LinqExtensions.ObserveOn(MotorDrivesClose.Value.ValueBaseObs.GetSubject(), RxSchedulers.MainThreadScheduler).Subscribe(x =>
            {
                if (x.GetValueOrDefault())
                {
                    MotorStarts++;
                }
            }).DisposeWith(CompositeDisposable);
        }

        /// <summary>
        /// Sets IgnoreReadOnly before any reads, then reads the objects one at a time, awaiting
        /// each. An exception from a read stops the loop and reaches the caller.
        /// </summary>
        public async Task Init()
        {
            foreach (var settingsObject in SettingsObjects)
            {
                settingsObject.IgnoreReadOnly = true;
            }

            foreach (var dataObject in _allDataObjects)
            {
                await _renlanixService.ReadDataObjectAsync(dataObject);
            }
        }

        public string GetSerialNumber()
        {
            // Returns an empty string when the service, its current device values or the serial
            // number is null.
            return _renlanixService?.CurrentDeviceValues?.SerialNumber ?? string.Empty;
        }
        #endregion

        #region ExecTest
        public async Task StartTest()
        {
            // Reset before monitoring starts, so only starts during this test are counted.
            MotorStarts = 0;
            try
            {
                await _renlanixService.WriteMonitoringsAsync(MonitoringObjects, true);
            }
            catch (Exception e)
            {
                Log.Error(e);
                // On a failed monitoring write the test is not marked started, no event is raised
                // and the settings are not written.
                return;
            }

            TestStarted = true;
            TestExecutionChanged?.Invoke(this, true);

            // The settings are written after TestStarted and the event have been set. An exception
            // here reaches the caller while TestStarted stays true.
            await _renlanixService.ForceWriteDataObjectsAsync(SettingsObjects);

        }

        public async Task StopTest()
        {
            try
            {
                // A failed monitoring write is only logged, and the test state is still cleared
                // below.
                await _renlanixService.WriteMonitoringsAsync(MonitoringObjects, false);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            TestStarted = false;
            TestExecutionChanged?.Invoke(this, false);
        }

        #endregion

        /// <summary>
        /// Restores read-only on the settings, then calls StopTest without awaiting it. Disposal
        /// therefore returns while the monitoring write may still be running, and a failure of that
        /// write is logged inside StopTest.
        /// </summary>
        protected override void DisposeImpl()
        {
            foreach (var settingsObject in SettingsObjects)
            {
                settingsObject.IgnoreReadOnly = false;
            }

            StopTest();
        }

        private void Create<T>(ref T field, string id) where T : DataObjectRenlanix
        {
            // The as cast yields null both for an unknown identifier and for an object of another
            // type.
            field = _renlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(id) as T;

            if (field != null)
            {
                _allDataObjects.Add(field);
            }
        }

        /// <summary>
        /// Sets values locally as user input without writing to the device; StartTest's force write
        /// of SettingsObjects sends them. Every preset sets gain 1 and rate time 0, and only the
        /// reset time differs: SlowProcess uses 1000, MidProcess the 50 held in rateTime, and
        /// FastProcess the 10 held in deadTime.
        /// </summary>
        private void UpdateSettings(EPredefinedSetting value)
        {
            int gain = 1;
            int resetTime = 1000;
            int rateTime = 50;
            int deadTime = 10;

            switch (value)
            {
                case EPredefinedSetting.SlowProcess:
                    // The null-conditional skips an object that was not found, so the other values
                    // of the preset are still applied.
                    ProportionalGain?.Value.SetValue(gain, OriginOfValue.UserInput);
                    RateTime?.Value.SetValue(0, OriginOfValue.UserInput);
                    ResetTime?.Value.SetValue(resetTime, OriginOfValue.UserInput);
                    return;
                case EPredefinedSetting.MidProcess:
                    ProportionalGain?.Value.SetValue(gain, OriginOfValue.UserInput);
                    RateTime?.Value.SetValue(0, OriginOfValue.UserInput);
                    ResetTime?.Value.SetValue(rateTime, OriginOfValue.UserInput);
                    return;
                case EPredefinedSetting.FastProcess:
                    ProportionalGain?.Value.SetValue(gain, OriginOfValue.UserInput);
                    RateTime?.Value.SetValue(0, OriginOfValue.UserInput);
                    ResetTime?.Value.SetValue(deadTime, OriginOfValue.UserInput);
                    return;
                // Undefined leaves all current values as they are.
                case EPredefinedSetting.Undefined:
                    return;
                default:
                    // Any value outside the four listed presets throws, which aborts the
                    // SelectedPredefinedSetting setter after the field and its notification have
                    // already changed.
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }
}
