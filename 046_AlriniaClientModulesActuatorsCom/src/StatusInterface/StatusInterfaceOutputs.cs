/*
 * Builds the digital and analog output port descriptions for a status interface and turns output
 * simulation on or off by writing fixed bit patterns to the facade's digital output. Every port
 * info receives the same BehaviorSubjectEx, which starts false and is pushed by EnableSimulation
 * and DisableSimulation, so all ports and SimulationActive share one simulation state. DOUT 9 to
 * 14 and AOUT 2 and 3 also receive the isIMC08 observable, while AOUT 1 gets a constant true.
 * CanSimulate compares the current user level with the digital output's write level and is
 * re-evaluated on each user level change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.StatusInterface
{
    internal class StatusInterfaceOutputs : StatusInterfaceBase
    {
        /// <summary>
        /// Example: a user level below DigitalOutput.WriteLevel gives false; equal or higher gives
        /// true.
        /// </summary>
        public override bool CanSimulate => _authorization.CurrentUserLevel.Level >= Facade.DigitalOutput.WriteLevel;

        /// <summary>
        /// The emitted level value is ignored; each emission just triggers a fresh read of
        /// CanSimulate.
        /// </summary>
        public override IObservable<bool> CanSimulateChanged =>
            _authorization.CurrentUserLevelObs.Select(_ => CanSimulate);

        private readonly IObservable<bool> _isImc08;

        private readonly IActuatorAuthorization _authorization;

        /// <summary>
        /// Shared by every port info created below; starts false so ports begin in non-simulated
        /// state.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _simulationEnabledController = new BehaviorSubjectEx<bool>(false);

        private long? _initialDigOutValue;

        private IDisposable _refreshSubscription;

        public StatusInterfaceOutputs(ImaticDataDefinitionFacade facade, IObservable<ProcessDataITFIN> processDataObs, IObservable<bool> isIMC08, IActuatorAuthorization authorization)
            : base(facade)
        {
            _isImc08 = isIMC08;
            _authorization = authorization;
            // The integer argument runs 0 to 6 and then 8 to 13, so it stays equal to the DOUT
            // number minus one across the gap.
            DigitalDevicePortInfos = new ReadOnlyCollection<IDigitalDevicePortInfo>(
                    new List<IDigitalDevicePortInfo>
                    {
                        StatusInterfaceDigitalOutputPortInfo.Create(facade, "DOUT 1", facade.Dout1Signal, facade.Dout1Logic, 0, _simulationEnabledController),
                        StatusInterfaceDigitalOutputPortInfo.Create(facade, "DOUT 2", facade.Dout2Signal, facade.Dout2Logic, 1, _simulationEnabledController),
                        StatusInterfaceDigitalOutputPortInfo.Create(facade, "DOUT 3", facade.Dout3Signal, facade.Dout3Logic, 2, _simulationEnabledController),
                        StatusInterfaceDigitalOutputPortInfo.Create(facade, "DOUT 4", facade.Dout4Signal, facade.Dout4Logic, 3, _simulationEnabledController),
                        StatusInterfaceDigitalOutputPortInfo.Create(facade, "DOUT 5", facade.Dout5Signal, facade.Dout5Logic, 4, _simulationEnabledController),
                        StatusInterfaceDigitalOutputPortInfo.Create(facade, "DOUT 6", facade.Dout6Signal, facade.Dout6Logic, 5, _simulationEnabledController),
                        StatusInterfaceDigitalOutputPortInfo.Create(facade, "DOUT 7", facade.Dout7Signal, facade.Dout7Logic, 6, _simulationEnabledController),
                        // DOUT 8 does not exist according to MSW Dokument Version 1.04.002 
                        StatusInterfaceDigitalOutputPortInfo.Create(facade, "DOUT 9", facade.Dout9Signal, facade.Dout9Logic, 8, _simulationEnabledController, isIMC08),
                        StatusInterfaceDigitalOutputPortInfo.Create(facade, "DOUT 10", facade.Dout10Signal, facade.Dout10Logic, 9, _simulationEnabledController, isIMC08),
                        StatusInterfaceDigitalOutputPortInfo.Create(facade, "DOUT 11", facade.Dout11Signal, facade.Dout11Logic, 10, _simulationEnabledController, isIMC08),
                        StatusInterfaceDigitalOutputPortInfo.Create(facade, "DOUT 12", facade.Dout12Signal, facade.Dout12Logic, 11, _simulationEnabledController, isIMC08),
                        StatusInterfaceDigitalOutputPortInfo.Create(facade, "DOUT 13", facade.Dout13Signal, facade.Dout13Logic, 12, _simulationEnabledController, isIMC08),
                        StatusInterfaceDigitalOutputPortInfo.Create(facade, "DOUT 14", facade.Dout14Signal, facade.Dout14Logic, 13, _simulationEnabledController, isIMC08),
                    });

            // An analog port is added only when its output and both of its limit parameters are
            // non-null, so the list can hold zero to three entries.
            var analogDevicePortInfos = new List<IAnalogDevicePortInfo>();

            if ((facade.AnalogOutput1 != null) && (facade.AnalogOutput1Min != null) && (facade.AnalogOutput1Max != null))
            {
                // The maximum stream is wrapped in ReusableReplay().RefCount(), while the minimum
                // is passed as the plain subject.
                analogDevicePortInfos.Add(new StatusInterfaceOutputAnalogPortInfo(
                    _simulationEnabledController,
                    "AOUT 1",
                    facade.AnalogOutput1,
                    facade.AnalogOutput1Min.Value.ValueObs.GetSubject(),
                    facade.AnalogOutput1Max.Value.ValueObs.GetSubject().ReusableReplay().RefCount(),
                    Observable.Return(true)));
            }

            if ((facade.AnalogOutput2 != null) && (facade.AnalogOutput2A3Min != null) && (facade.AnalogOutput2A3Max != null))
            {
                analogDevicePortInfos.Add(new StatusInterfaceOutputAnalogPortInfo(
                    _simulationEnabledController,
                    "AOUT 2",
                    facade.AnalogOutput2,
                    facade.AnalogOutput2A3Min.Value.ValueObs.GetSubject(),
                    facade.AnalogOutput2A3Max.Value.ValueObs.GetSubject().ReusableReplay().RefCount(),
                    isIMC08));
            }

            // AOUT 2 and AOUT 3 both read the shared AnalogOutput2A3 limits; each call builds its
            // own wrapped maximum stream.
            if ((facade.AnalogOutput3 != null) && (facade.AnalogOutput2A3Min != null) && (facade.AnalogOutput2A3Max != null))
            {
                analogDevicePortInfos.Add(new StatusInterfaceOutputAnalogPortInfo(
                    _simulationEnabledController,
                    "AOUT 3",
                    facade.AnalogOutput3,
                    facade.AnalogOutput2A3Min.Value.ValueObs.GetSubject(),
                    facade.AnalogOutput2A3Max.Value.ValueObs.GetSubject().ReusableReplay().RefCount(),
                    isIMC08));
            }

            AnalogDevicePortInfos = new ReadOnlyCollection<IAnalogDevicePortInfo>(analogDevicePortInfos);
        }

        /// <summary>
        /// Assigned once in the constructor and never replaced.
        /// </summary>
        public override IReadOnlyList<IDigitalDevicePortInfo> DigitalDevicePortInfos { get; }

        public override IReadOnlyList<IAnalogDevicePortInfo> AnalogDevicePortInfos { get; }

        

        public override async Task<bool> EnableSimulation()
        {
            // In this version of IMC08-09, we use this version of how to use the flag simulation enable
            int simActive = 0b1010000000000000;
            // The enable pattern is written first and zero second; because &= on bool is used, the
            // result is true only if both writes succeed.
            Facade.DigitalOutput.Value.UiValue = simActive;
            var result = await Facade.DigitalOutput.WriteValueAsync();
            Facade.DigitalOutput.Value.UiValue = 0;
            result &= await Facade.DigitalOutput.WriteValueAsync();

            // After the five second span passed to ExecuteWithDelayAsync, the DigitalOutput value
            // current at that time is written again; the subscription is kept so DisableSimulation
            // can dispose it.
            _refreshSubscription = Alrinia.Client.Modules.Utils.Common.Logic.Rx.ObservableExtensions.ExecuteWithDelayAsync(_ => Facade.DigitalOutput.WriteValueAsync(), TimeSpan.FromSeconds(5))
                .Subscribe();
            
            // Ports are switched to simulated only after both writes, and this happens even when a
            // write reported failure.
            _simulationEnabledController.GetSubject().OnNext(true);
            return result;
        }

        public override async Task<bool> DisableSimulation()
        {
            // In this version of IMC08-09, we use this version of how to use the flag simulation enable
            int simInactive = 0b0101000000000000;
            int simAllActive = 0b1111111111111111;
            
            // Ports are switched back first and the delayed write is stopped before the inactive
            // pattern and then the all-ones value 65535 are written; as in EnableSimulation, the
            // result is true only if both writes succeed.
            _simulationEnabledController.GetSubject().OnNext(false);
            // The subscription is only assigned in EnableSimulation, so it may still be null
            // here.
            _refreshSubscription?.Dispose();
            Facade.DigitalOutput.Value.UiValue = simInactive;
            var result = await Facade.DigitalOutput.WriteValueAsync();
            Facade.DigitalOutput.Value.UiValue = simAllActive;
            result &= await Facade.DigitalOutput.WriteValueAsync();
            

            return result;
        }

        /// <summary>
        /// Exposes the same subject that every port info was given, so subscribers see the values
        /// pushed by EnableSimulation and DisableSimulation.
        /// </summary>
        public override IObservable<bool> SimulationActive => _simulationEnabledController.GetSubject();
    }
}
