/*
 * Tracks, per data-object type, whether global simulation is enabled on an actuator, and sends
 * enable or disable requests. The constructor subscribes to the communication manager's answered
 * requests. Each successful global-simulation answer stores the request's Enable flag under its
 * type in State and publishes the observer through SimulationStateChanged. Queries read State and
 * treat a type never reported as disabled. Dispose ends the subscription and the subject.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Services
{
    /// <summary>
    /// Observes changes of simulation state. Additionally it contains functionality for enable or disable simulation.
    /// Note: not implemented the functionality for setting the values for prms, chns and pzds 
    /// </summary>
    public class RenlanixSimulationStateObserver : IDisposable
    {
        private readonly AlriniaActuatorBase _actuator;

        private IDisposable _sub;

        public Dictionary<DataObjectType, bool> State { get; } = new Dictionary<DataObjectType, bool>();

        /// <summary>
        /// Starts with null and is pushed this instance after each successful global-simulation
        /// answer, plus once at construction.
        /// </summary>
        readonly BehaviorSubjectEx<RenlanixSimulationStateObserver> _simulationStateChangedController =
            new BehaviorSubjectEx<RenlanixSimulationStateObserver>(null);

        public RenlanixSimulationStateObserver(AlriniaActuatorBase actuator)
        {
            _actuator = actuator;

            _sub = actuator.CommunicationManager.RequestedResponseReceived.Where(x =>
                    x.Request is RequestGlobalSimulation)
                .ObserveOn(TaskPoolScheduler.Default)
                .Subscribe(x =>
                {
                    var resp = (ResponseGlobalSimulation)x.Response;
                    var req = (RequestGlobalSimulation)x.Request;
                    // A missing or failed response leaves State as it was; the new value comes
                    // from the request, not the response.
                    if (resp == null || resp.HasError)
                    {
                        return;
                    }

                    // An id type other than PRM, PZD or CHN throws here, inside the subscriber.
                    var t = _toDataObjectType(req.IdType);
                    State[t] = req.Enable;
                    _simulationStateChangedController.GetSubject().OnNext(this);
                });


            // Publishes before any response arrives, when every type still reads as disabled.
            _simulationStateChangedController.GetSubject().OnNext(this);
        }

        static DataObjectType _toDataObjectType(string idType)
        {
            switch (idType)
            {
                case "PRM":
                    return DataObjectType.Parameter;
                case "PZD":
                    return DataObjectType.Pzd;
                case "CHN":
                    return DataObjectType.Channel;
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Types other than the three map to null, which is passed on unchanged into the request.
        /// </summary>
        static string _toIdType(DataObjectType type)
        {
            switch (type)
            {
                case DataObjectType.Pzd:
                    return "PZD";
                case DataObjectType.Parameter:
                    return "PRM";
                case DataObjectType.Channel:
                    return "CHN";
                default:
                    return null;
            }
        }

        public bool ParameterSimulationEnabled => IsSimulationEnabled(DataObjectType.Parameter);
        public bool ProcessDataSimulationEnabled => IsSimulationEnabled(DataObjectType.Pzd);
        public bool ChannelSimulationEnabled => IsSimulationEnabled(DataObjectType.Channel);

        public IObservable<RenlanixSimulationStateObserver> SimulationStateChanged =>
            _simulationStateChangedController.GetSubject("SimulationStateChanged");

        public bool IsSimulationEnabled(DataDefinition.Common.Logic.Base.DataObjectType id)
        {
            // An absent key means no successful answer has been seen yet for that type.
            if (!State.ContainsKey(id))
            {
                return false;
            }

            return State[id];
        }

        public async Task<bool> EnableGlobalSimulation(DataObjectType type)
        {
            var req = new RequestGlobalSimulation(_toIdType(type), true);
            var resp = await _actuator.CommunicationManager.WriteGlobalSimulationAsync(req);
            // True only when a response came back and reports no error; a null response yields
            // false.
            return resp?.HasError == false;
        }

        public async Task<bool> DisableGlobalSimulation(DataObjectType type)
        {
            // Without an actuator or communication manager nothing is sent and false is returned.
            if (_actuator?.CommunicationManager == null)
            {
                return false;
            }

            var req = new RequestGlobalSimulation(_toIdType(type), false);
            var resp = await _actuator.CommunicationManager.WriteGlobalSimulationAsync(req);
            return resp?.HasError == false;
        }


        public void Dispose()
        {
            // Clearing _sub makes a second Dispose skip the subscription.
            _sub?.Dispose();
            _sub = null;
            _simulationStateChangedController.GetSubject()?.Dispose();
        }
    }
}
