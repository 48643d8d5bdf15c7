/*
 * Base view model for one device IO port: Init reads the port parameter's value as the number of a
 * process data object and looks that object up. It then reads the object's current value through
 * the Renlanix service, turns on monitoring and subscribes to the object's value stream. Each time
 * the stream emits, the subclass's UpdateValue refreshes the display. Init must run before
 * StartSimulation, StopSimulation and Unit are used. Simulation calls do nothing while the port is
 * invalid, and Uninit ends the subscription and turns monitoring off again.
 */
#region Using Directives

using System;
using System.Reactive.Disposables.Fluent;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;

#endregion

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    public abstract class IOPortInfoViewModel : DisposableNotifyObject
    {
        private readonly AlternativeTextType _alternativeTextType;
        protected readonly RenlanixDeviceInfoService _renlanixDeviceInfoService;

        #region Constructors/Destructors

        protected IOPortInfoViewModel(DataObjectRenlanix parameterDataObject, DevicePortInfo devicePortInfo,
            RenlanixService renlanixService, RenlanixDeviceInfoService renlanixDeviceInfoService)
        {
            // A port counts as valid until Init fails to resolve or read its process data object.
            IsValid = true;

            _renlanixDeviceInfoService = renlanixDeviceInfoService;

            ParameterDataObject = parameterDataObject;
            DevicePortInfo = devicePortInfo;
            RenlanixService = renlanixService;

            // This text variant comes from the device's product type and is used for both display
            // names in Init.
            _alternativeTextType = TextHelper.GetAlternativeTextType(renlanixDeviceInfoService.ProductVariant.ProductType);
        }

        #endregion

        #region Public Methods

        public virtual async Task Init()
        {
            DisplayPortName = LocalizationService.Instance.GetDataObjectText(
                DataObjectHelper.GetIdentifier(DevicePortInfo.ValueParameterId), TextType.Full,
                _alternativeTextType);

            // The parameter's value is a number as text. For example, "42" looks up value object
            // 42. Text that is not a number leaves ProcDataDataObject null, so the check below
            // marks the port invalid.
            if (int.TryParse(ParameterDataObject.ValueAbstract.GetValueAsString(), out var id))
            {
                ProcDataDataObject = _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(id, DataObjectType.Value);
            }

            // This also covers a number that the repository does not resolve to an object.
            if (ProcDataDataObject == null)
            {
                IsValid = false;
                return;
            }

            DisplayPortValueName = LocalizationService.Instance.GetDataObjectText(ProcDataDataObject.ID, TextType.Full, _alternativeTextType);

            if (RenlanixService != null)
            {
                var response =
                    await RenlanixService.ReadDataObjectAsync(ProcDataDataObject.ID);
                // The subscription is stored in CompositeDisposable so that Uninit can end it.
                // Every emission calls UpdateValue.
                ProcDataDataObject.ValueAbstract.ValueObs.GetSubject("Init")
                    .Subscribe(_ => ProcDataDataObjectOnPropertyChanged())
                    .DisposeWith(CompositeDisposable);
                // Monitoring is requested before the read's error flag is checked.
                await RenlanixService.WriteMonitoringAsync(ProcDataDataObject.ID, true);
                
                if (response.Error)
                {
                    IsValid = false;
                    return;
                }

                // The value that was read is stored with origin Definition. UpdateValue is then
                // called directly rather than left to the stream.
                ProcDataDataObject.ValueAbstract.SetValueBase(response.Value, OriginOfValue.Definition);

                UpdateValue();
            }
            else
            {
                // With no service, the display is built from the value the object already holds.
                UpdateValue();
            }
        }

        public async Task StartSimulation()
        {
            // A port that is invalid, or not yet initialised, causes no device request.
            if (RenlanixService == null || !IsValid || ProcDataDataObject == null)
            {
                return;
            }

            var response =
                await RenlanixService.WriteLocalSimulationAsync(ProcDataDataObject.ObjectIdNumber,
                    DataObjectType.Value,
                    true);
            // On error, SimulationStarted keeps its previous value and only a warning is logged.
            if (response.Error)
            {
               Log.Warning("StartSimulation Error of {0}", ProcDataDataObject.ID);
               return;
            }

            SimulationStarted = true;
        }

        public async Task StopSimulation()
        {
            if (RenlanixService == null || !IsValid || ProcDataDataObject == null)
            {
                return;
            }

            // Here false is passed to the same call that StartSimulation uses, which ends local
            // simulation of the value object.
            var response =
                await RenlanixService.WriteLocalSimulationAsync(ProcDataDataObject.ObjectIdNumber,
                    DataObjectType.Value,
                    false);
            if (response.Error)
            {
                Log.Warning("StopSimulation Error of {0}", ProcDataDataObject.ID);
                return;
            }

            SimulationStarted = false;
        }

        public async Task Uninit()
        {
            // A port whose object was never resolved has no subscription or monitoring to undo.
            if (ProcDataDataObject == null)
            {
                return;
            }

            //ready for disposal
            CompositeDisposable.Dispose();

            // Monitoring is switched off only while the service reports a connection. Otherwise
            // only the subscription is ended.
            if (RenlanixService is { IsConnected: true })
            {
                await RenlanixService.WriteMonitoringAsync(ProcDataDataObject.ID, false);
            }
        }

        #endregion

        #region Public Properties

        public DevicePortInfo DevicePortInfo { get; }
        private DataObjectRenlanix ParameterDataObject { get; }
        protected RenlanixService RenlanixService { get; }
        public DataObjectRenlanix ProcDataDataObject { get; private set; }
        protected bool SimulationStarted { get; private set; }

        /// <summary>
        /// The cast throws if the object's value does not implement IUnitValue. Access also fails
        /// while ProcDataDataObject is null, so Init must have resolved it first.
        /// </summary>
        public string Unit => ((IUnitValue)ProcDataDataObject.ValueAbstract).UnitString;

        private string _displayPortName;

        public string DisplayPortName
        {
            get => _displayPortName;
            set => RaiseAndSetIfChanged(ref _displayPortName, value);
        }

        private string _displayPortValueName;

        public string DisplayPortValueName
        {
            get => _displayPortValueName;
            set => RaiseAndSetIfChanged(ref _displayPortValueName, value);
        }

        private bool _isValid;

        public bool IsValid
        {
            get => _isValid;
            set => RaiseAndSetIfChanged(ref _isValid, value);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Subclasses render the current value here. It runs once at the end of a successful Init
        /// and again on each value emission.
        /// </summary>
        protected abstract void UpdateValue();

        #endregion

        #region Private Methods

        private void ProcDataDataObjectOnPropertyChanged()
        {
            UpdateValue();
        }

        #endregion
    }
}
