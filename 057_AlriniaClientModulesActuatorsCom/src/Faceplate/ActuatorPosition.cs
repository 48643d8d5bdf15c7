/*
 * Exposes an actuator's position and end-position state to a faceplate as observables, and sends
 * the commands that arm, confirm or cancel end-position setting. The constructor wires each
 * observable either to a value stream of a data object on the definition facade or to a constant,
 * and records which data objects need monitoring. Init and Uninit start and stop monitoring of
 * those recorded objects. Init_Endposition and Uninit_Endposition do the same for the two
 * set-enable parameters, which are kept out of that list. Each command method writes one parameter
 * through the communication manager and reports whether the device answered Ok.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Faceplate
{
    public class ActuatorPosition : MonitoringBase, IActuatorPosition
    {
        protected static SevenDataDefinitionFacade Facade;
        private readonly SevenProtoCommunicationManager _deviceCommunicationManager;
        private readonly IObservable<bool> _settingEndOpenEnabled;
        private readonly IObservable<bool> _settingEndCloseEnabled;
        /// <summary>
        /// Filled only in the constructor. Init and Uninit walk it in insertion order.
        /// </summary>
        private readonly IList<DataObject> _dataObjectsMonitored = new List<DataObject>();
        private readonly SevenDataDefinitionFacade _facade;

        public ActuatorPosition(SevenDataDefinitionFacade facade, SevenProtoCommunicationManager deviceService, int SetEndPositionsRequiredUserLevel)
        {
            // Facade is static, so every instance shares the facade passed to the most recently
            // constructed one. Init_Endposition and Uninit_Endposition use the facade passed to
            // this instance instead.
            ActuatorPosition.Facade = facade;
            _facade = facade;
            _deviceCommunicationManager = deviceService;
            // Only the position value comes from the device. Unit, decimals and the 0 to 100
            // limits are constants, and the overflow variant is the same stream.
            CurrentPosition = facade.CurrentPosition.Value.ValueObs.GetSubject();
            CurrentPositionWithOverflow = CurrentPosition;
            PositionUnit = Observable.Return("%");
            PositionDecimalPlaces = Observable.Return(1u);
            PositionValueLowLimit = Observable.Return(0m);
            PositionValueHighLimit = Observable.Return(100m);
            LimitPosition = Observable.Return(true);

            EndPositionOpenReached = facade.EndPositionOpenReached.Value.ValueObs.GetSubject();
            EndPositionCloseReached = facade.EndPositionCloseReached.Value.ValueObs.GetSubject();
            // Raw values go through ToEndpositionType: 1 becomes Factory, 0 becomes NotFactory,
            // and null becomes the enum's default.
            EndPositionOpenType = facade.EndpositionOpenType.Value.ValueObs.GetSubject().Select(ToEndpositionType);
            EndPositionCloseType = facade.EndpositionCloseType.Value.ValueObs.GetSubject().Select(ToEndpositionType);
            EndPositionOpenDataObject = facade.EndpositionOpenType;
            EndPositionCloseDataObject = facade.EndpositionCloseType;

            EndPositionCloseSeating = facade.EndPositionCloseSeating.Value.ValueObs.GetSubject().Select(ToEndpositionType);
            EndPositionOpenSeating = facade.EndPositionOpenSeating.Value.ValueObs.GetSubject().Select(ToEndpositionType);
            // A null reading maps to true, so only an explicit false marks the range invalid. If
            // the facade has no such object, the stream is a constant true.
            this.IsEndpositionRangeValid = facade.EndPositionAdjustmentRangeValid != null
                ? facade.EndPositionAdjustmentRangeValid.Value.ValueObs.GetSubject().Select(x => x == false ? false : true)
                : Observable.Return<bool>(true);

            
            // Determine if endposition setting is available
            CanSetEndPositions = Observable.CombineLatest(
                Observable.Return(true), // Not needed as arguing over rotation direction doesn'make sense
                facade.UserCurrentLevel.Value.ValueObs.GetSubject(),
                Observable.Return(true),
                                                       (rotation, userlevel, epUnlocked) =>
                                                       {
                                                           // The rotation and unlock inputs are both constant
                                                           // true, so only the user level decides. With a
                                                           // required level of 3, a user level of 2 yields
                                                           // InsufficientRights, and 3 or higher yields
                                                           // Allowed. Replay(1).RefCount() shares one upstream
                                                           // subscription and gives late subscribers the last
                                                           // result.
                                                           if (!rotation)
                                                               return CanSetEndpoints.WrongRotationDirection;
                                                           if (!epUnlocked)
                                                               return CanSetEndpoints.EndpointSettingsLocked;
                                                           if (userlevel < SetEndPositionsRequiredUserLevel)
                                                               return CanSetEndpoints.InsufficientRights;

                                                           return CanSetEndpoints.Allowed;
                                                       })
                              .Replay(1)
                              .RefCount();

            // Facade was assigned from this constructor's argument above. If the facade lacks a
            // set-enable parameter, the flag falls back to a constant false. A reading counts as
            // enabled only when it equals 1.
            _settingEndCloseEnabled = Facade?.SetEndPositionCloseEnabledPrm?.Value.ValueObs.GetSubject().Select(x => x == 1) ?? Observable.Return(false);
            _settingEndOpenEnabled = Facade?.SetEndPositionOpenEnabledPrm?.Value.ValueObs.GetSubject().Select(x => x == 1) ?? Observable.Return(false);

            // Each direction's enabled flag drives its setting, can-cancel and can-set streams, so
            // all three change together.
            SettingEndPositionCloseEnabled = _settingEndCloseEnabled;
            SettingEndPositionOpenEnabled = _settingEndOpenEnabled;
            CanCancelSetEndPositionClose = _settingEndCloseEnabled;
            CanCancelSetEndPositionOpen = _settingEndOpenEnabled;
            CanSetEndPositionClose = _settingEndCloseEnabled;
            CanSetEndPositionOpen = _settingEndOpenEnabled;

            // The set-enable parameters are not added here, because Init_Endposition monitors them
            // separately. The range-valid object is added only when the facade defines it,
            // matching the fallback above.
            _dataObjectsMonitored.Add(facade.CurrentPosition);
            _dataObjectsMonitored.Add(facade.EndPositionCloseReached);
            _dataObjectsMonitored.Add(facade.EndPositionOpenReached);
            if (facade.EndPositionAdjustmentRangeValid != null)
                _dataObjectsMonitored.Add(facade.EndPositionAdjustmentRangeValid);
        }

        /// <summary>
        /// Any value other than null, 0 or 1 throws. Inside Select, that ends the subscribing
        /// stream with an error instead of skipping the value.
        /// </summary>
        private static EndPositionType ToEndpositionType(uint? value)
        {
            return value switch
            {
                null => default,
                1 => EndPositionType.Factory,
                0 => EndPositionType.NotFactory,
                _ => throw new ArgumentOutOfRangeException(nameof(value), value, null),
            };
        }

        #region Position
        public IObservable<decimal?> CurrentPosition { get; }

        public IObservable<decimal?> CurrentPositionWithOverflow { get; }

        public IObservable<string> PositionUnit { get; }

        public IObservable<uint> PositionDecimalPlaces { get; }

        public IObservable<decimal> PositionValueLowLimit { get; }

        public IObservable<decimal> PositionValueHighLimit { get; }

        public IObservable<bool> LimitPosition { get; }
        #endregion

        #region Endposition

        public IObservable<bool?> EndPositionCloseReached { get; }

        public IObservable<bool?> EndPositionOpenReached { get; }

        public DataObject EndPositionOpenDataObject { get; }

        public DataObject EndPositionCloseDataObject { get; }

        public IObservable<EndPositionType> EndPositionOpenType { get; }

        public IObservable<EndPositionType> EndPositionCloseType { get; }

        /// <summary>
        /// The constructor always replaces this initializer with the combined user-level stream.
        /// </summary>
        public IObservable<CanSetEndpoints> CanSetEndPositions { get; } = Observable.Return(CanSetEndpoints.Allowed);

        /// <summary>
        /// Constant true. The constructor never changes these two.
        /// </summary>
        public IObservable<bool> CanEnableEndPositionOpen { get; } = Observable.Return<bool>(true);
        public IObservable<bool> CanEnableEndPositionClose { get; } = Observable.Return<bool>(true);


        /// <summary>
        /// These defaults have setters, but the constructor overwrites all six with the set-enable
        /// flags.
        /// </summary>
        public IObservable<bool> CanSetEndPositionOpen { get; set; } = Observable.Return<bool>(false);
        public IObservable<bool> CanSetEndPositionClose { get; set; } = Observable.Return<bool>(false);

        public IObservable<bool> CanCancelSetEndPositionOpen { get; set; } = Observable.Return<bool>(false);
        public IObservable<bool> CanCancelSetEndPositionClose { get; set; } = Observable.Return<bool>(false);

        public IObservable<bool> SettingEndPositionCloseEnabled { get; set; } = Observable.Return<bool>(false);
        public IObservable<bool> SettingEndPositionOpenEnabled { get; set; } = Observable.Return<bool>(false);

        public IObservable<EndPositionType> EndPositionOpenSeating { get; }
        public IObservable<EndPositionType> EndPositionCloseSeating { get; }
        public IObservable<bool> IsEndpositionRangeValid { get; }

        #endregion
        public async Task<bool> EnableSetEndpointOpenAsync()
        {
            // Writes 1 to parameter 0x12F4, and CancelSetEndPointOpenAsync writes 2 to the same
            // parameter. The `is var` pattern always matches, so the result is true only when the
            // response code is Ok.
            return await _deviceCommunicationManager.WriteParameterAsync(new WriteParameterRequest
            {
                ParameterId = 0x12F4,
                Value = new ParameterValue
                {
                    IntValue = 0x1
                }
            }) is var writeParameterResponse &&
                   writeParameterResponse.Code == WriteParameterResponseCode.Ok;
        }

        /// <summary>
        /// Writes to a different parameter than the enable step. Nothing here checks that the
        /// enable step ran first.
        /// </summary>
        public async Task<bool> SetEndPointOpenAsync()
        {
            return await _deviceCommunicationManager.WriteParameterAsync(new WriteParameterRequest
            {
                ParameterId = 0x12F5,
                Value = new ParameterValue
                {
                    IntValue = 0x1
                }
            }) is var writeParameterResponse &&
                   writeParameterResponse.Code == WriteParameterResponseCode.Ok;
        }

        public async Task<bool> EnableSetEndpointCloseAsync()
        {
            // Writes 1 to 0x12EF. CancelSetEndPointCloseAsync writes 2 to the same parameter.
            return await _deviceCommunicationManager.WriteParameterAsync(new WriteParameterRequest
            {
                ParameterId = 0x12EF,
                Value = new ParameterValue
                {
                    IntValue = 0x1
                }
            }) is var writeParameterResponse &&
                   writeParameterResponse.Code == WriteParameterResponseCode.Ok;
        }

        public async Task<bool> SetEndPointCloseAsync()
        {
            // Confirm step for the close direction, returning true only on an Ok response.
            return await _deviceCommunicationManager.WriteParameterAsync(new WriteParameterRequest
            {
                ParameterId = 0x12F3,
                Value = new ParameterValue
                {
                    IntValue = 0x1
                }
            }) is var writeParameterResponse &&
                   writeParameterResponse.Code == WriteParameterResponseCode.Ok;
        }

        public async Task<bool> CancelSetEndPointCloseAsync()
        {
            // Same parameter as EnableSetEndpointCloseAsync, but with value 2 instead of 1.
            return await _deviceCommunicationManager.WriteParameterAsync(new WriteParameterRequest
            {
                ParameterId = 0x12EF,
                Value = new ParameterValue
                {
                    IntValue = 0x2
                }
            }) is var writeParameterResponse &&
                   writeParameterResponse.Code == WriteParameterResponseCode.Ok;
        }

        public async Task<bool> CancelSetEndPointOpenAsync()
        {
            // Same parameter as EnableSetEndpointOpenAsync, but with value 2 instead of 1.
            return await _deviceCommunicationManager.WriteParameterAsync(new WriteParameterRequest
            {
                ParameterId = 0x12F4,
                Value = new ParameterValue
                {
                    IntValue = 0x2
                }
            }) is var writeParameterResponse &&
                   writeParameterResponse.Code == WriteParameterResponseCode.Ok;
        }
        /// <summary>
        /// Needed for switching monitoring mode for settingEndPositionOpen as it won't work with high performance one.
        /// High performace for monitoring CURRENT POSITION must be still active
        /// </summary>
        public async Task Init_Endposition()
        {
            // Uses the instance field rather than the static Facade, and starts the close
            // parameter before the open one.
            await _facade.SetEndPositionCloseEnabledPrm.StartMonitoringAsync(this);
            await _facade.SetEndPositionOpenEnabledPrm.StartMonitoringAsync(this);
        }
        /// <summary>
        /// Needed for switching monitoring mode for settingEndPositionOpen as it won't work with high performance one.
        /// High performace for monitoring CURRENT POSITION must be still active
        /// </summary>
        public async Task Uninit_Endposition()
        {
            // Stops both parameters in the same order Init_Endposition started them. It passes
            // this instance again as the monitoring owner.
            await _facade.SetEndPositionCloseEnabledPrm.StopMonitoringAsync(this);
            await _facade.SetEndPositionOpenEnabledPrm.StopMonitoringAsync(this);
        }

        #region Overrides of MonitoringBase

        public override async Task Init()
        {
            // Each start is awaited before the next, with this instance as owner. An exception
            // ends the loop and leaves later objects unmonitored.
            foreach (var observable in _dataObjectsMonitored)
            {
                await observable.StartMonitoringAsync(this);
            }
        }

        public override async Task Uninit()
        {
            // Mirrors Init, stopping the recorded objects one at a time in insertion order.
            foreach (var observable in _dataObjectsMonitored)
            {
                await observable.StopMonitoringAsync(this);
            }
        }

        #endregion

        /// <summary>
        /// Holds no resources of its own; monitoring is ended by Uninit.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
