/*
 * Represents one bit of a shared decimal digital-output register as a digital port. Create turns
 * the facade's register into a per-bit boolean stream and passes it to the base port, which
 * supplies the signal text and polarity. SimulateAsync writes the register back with only this
 * port's bit changed. The simulation flag is read from and published by the injected
 * BehaviorSubjectEx, so the enable and disable methods change nothing themselves. InitAsync starts
 * monitoring the register before the base reads signal and logic.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.StatusInterface
{
    internal class StatusInterfaceDigitalOutputPortInfo : StatusInterfaceDigitalPortInfo
    {
        /// <summary>
        /// Bit position of this port within the DigitalOutput register; bit n has the mask 1
        /// &lt;&lt; n.
        /// </summary>
        public int Index { get; }
        public DataObjectImatic<DataObjectValueDecimal> DigitalOutput { get; }

        protected StatusInterfaceDigitalOutputPortInfo(string portTextId, IObservable<bool?> value,
            DataObjectImatic<DataObjectValueEnum> signal, DataObjectImatic<DataObjectValueEnum> logic, int index,
            DataObjectImatic<DataObjectValueDecimal> digitalOutput,
            BehaviorSubjectEx<bool> isSimulationEnabled, IObservable<bool> enabled = null)
            : base(portTextId, value, signal, logic, enabled)
        {
            Index = index;
            DigitalOutput = digitalOutput;
            // Both the exposed SimulationEnabled stream and IsSimulationEnabled come from this one
            // injected controller, so every port given the same controller reports the same state.
            SimulationEnabled = isSimulationEnabled.GetSubject();
            _isSimulationEnabled = isSimulationEnabled;
        }

        public override Task<bool> SimulateAsync(bool value)
        {
            // An empty register is given 0 first, so the bit arithmetic below starts from a
            // defined value.
            if (!DigitalOutput.Value.Value.HasValue) DigitalOutput.Value.UiValue = 0;
            // For example, Index 2 gives the mask 4.
            var bitmask = 1 << Index;
            // With mask 4, a register of 9 and value true gives 9 | 4 = 13; a register of 13 and
            // value false gives 13 & ~4 = 9. The other bits are kept as they are.
            DigitalOutput.Value.UiValue = value ? (int)DigitalOutput.Value.Value.Value | bitmask : (int)DigitalOutput.Value.Value.Value & ~bitmask; //Set correct Bit Flag without changing others.
            return DigitalOutput.WriteValueAsync();
        }

        public static StatusInterfaceDigitalOutputPortInfo Create(ImaticDataDefinitionFacade facade, string textId,
            DataObjectImatic<DataObjectValueEnum> signal, DataObjectImatic<DataObjectValueEnum> logic, int index,
            BehaviorSubjectEx<bool> isSimulationEnabled, IObservable<bool> enabled = null)
        {
            // Every register update becomes this port's bit. For example, 5 with index 2 gives 5 &
            // 4 = 4, so true; with index 1 it gives 5 & 2 = 0, so false. An empty register gives
            // null.
            IObservable<bool?> digitalOutputObs = facade.DigitalOutput.Value.ValueObs.GetSubject().Select(x =>
            {
                if (x.HasValue)
                    return (((int)x.Value & (1 << index)) > 0);
                return (bool?)null;
            });
            return new StatusInterfaceDigitalOutputPortInfo(textId , digitalOutputObs, signal, logic, index, facade.DigitalOutput, isSimulationEnabled,enabled);
        }

        public override IObservable<bool> SimulationEnabled { get; }

        private readonly BehaviorSubjectEx<bool> _isSimulationEnabled;

        public override bool IsSimulationEnabled => _isSimulationEnabled.GetSubject().Value;

        /// <summary>
        /// Both methods only report success; the simulation state lives in the shared controller.
        /// </summary>
        public override Task<bool> EnableSimulationAsync()
        {
            return Task.FromResult(true);
        }

        public override Task<bool> DisableSimulationAsync()
        {
            return Task.FromResult(true);
        }

        public override async Task InitAsync()
        {
            // The register is monitored before the base reads signal and logic, so Value can start
            // producing bits.
            await DigitalOutput.StartMonitoringAsync(this);
            await base.InitAsync();
        }

        protected override void DisposeImpl()
        {
            DigitalOutput.StopMonitoringAsync(this);

            base.DisposeImpl();
        }
    }
}
