/*
 * Builds the fixed list of input ports for the status view. It has ten digital inputs, each
 * projecting one port from the shared process-data stream and pairing it with its own signal and
 * logic settings. It also has one analog input with its min and max streams. The enabled state of
 * DIN 5 to DIN10 follows isIMC08, while DIN 1 to DIN 4 keep the default stream that reports
 * enabled. InitAsync reads the analog range settings before running the base initialisation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.StatusInterface
{
    internal class StatusInterfaceInputs : StatusInterfaceBase
    {


        /// <summary>
        /// Each digital port gets its own Select over processDataObs. A sample whose DigitalInputs
        /// is missing yields null for the port rather than false.
        /// </summary>
        public StatusInterfaceInputs(ImaticDataDefinitionFacade facade, 
            IObservable<ProcessDataITFIN> processDataObs,
            IObservable<bool> isIMC08) : base(facade)
        {
            // List order is the display order, starting with DIN 1. The read-only wrapper keeps
            // callers from adding or removing ports.
            DigitalDevicePortInfos = new ReadOnlyCollection<IDigitalDevicePortInfo>(new List<IDigitalDevicePortInfo>
            {
                new StatusInterfaceDigitalPortInfo("DIN 1",
                    processDataObs.Select(x => x.DigitalInputs?.Port1),
                    facade.Din1Signal,
                    facade.Din1Logic),
                new StatusInterfaceDigitalPortInfo("DIN 2",
                    processDataObs.Select(x => x.DigitalInputs?.Port2),
                    facade.Din2Signal,
                    facade.Din2Logic),
                new StatusInterfaceDigitalPortInfo("DIN 3",
                    processDataObs.Select(x => x.DigitalInputs?.Port3),
                    facade.Din3Signal,
                    facade.Din3Logic),
                new StatusInterfaceDigitalPortInfo("DIN 4",
                    processDataObs.Select(x => x.DigitalInputs?.Port4),
                    facade.Din4Signal,
                    facade.Din4Logic),
                new StatusInterfaceDigitalPortInfo("DIN 5",
                    processDataObs.Select(x => x.DigitalInputs?.Port5),
                    facade.Din5Signal,
                    facade.Din5Logic,isIMC08),
                new StatusInterfaceDigitalPortInfo("DIN 6",
                    processDataObs.Select(x => x.DigitalInputs?.Port6),
                    facade.Din6Signal,
                    facade.Din6Logic,isIMC08),
                new StatusInterfaceDigitalPortInfo("DIN 7",
                    processDataObs.Select(x => x.DigitalInputs?.Port7),
                    facade.Din7Signal,
                    facade.Din7Logic,isIMC08),
                new StatusInterfaceDigitalPortInfo("DIN 8",
                    processDataObs.Select(x => x.DigitalInputs?.Port8),
                    facade.Din8Signal,
                    facade.Din8Logic,isIMC08),
                new StatusInterfaceDigitalPortInfo("DIN 9",
                    processDataObs.Select(x => x.DigitalInputs?.Port9),
                    facade.Din9Signal,
                    facade.Din9Logic,isIMC08),
                new StatusInterfaceDigitalPortInfo("DIN10",
                    processDataObs.Select(x => x.DigitalInputs?.Port10),
                    facade.Din10Signal,
                    facade.Din10Logic,isIMC08)
            });

            // The ! only suppresses nullable warnings on the min and max streams. The analog
            // port's enabled stream is a constant true.
            AnalogDevicePortInfos = new ReadOnlyCollection<IAnalogDevicePortInfo>(new List<IAnalogDevicePortInfo>
            {
                new StatusInterfaceInputAnalogPortInfo("AIN 1",
                    facade.AnalogInput1,
                    facade.AnalogInput1Min.Value.ValueObs.GetSubject()!,
                    facade.AnalogInput1Max.Value.ValueObs.GetSubject()!,
                    Observable.Return(true))
            });
        }

        /// <summary>
        /// Assigned once in the constructor and getter-only, so the list stays the same for the
        /// object's lifetime.
        /// </summary>
        public override IReadOnlyList<IDigitalDevicePortInfo> DigitalDevicePortInfos { get; }

        public override IReadOnlyList<IAnalogDevicePortInfo> AnalogDevicePortInfos { get; }

        /// <summary>
        /// Reads the analog min and max settings first and only then hands over to the base
        /// initialisation.
        /// </summary>
        public override async Task InitAsync()
        {
            await Facade.AnalogInput1Min.ReadValueAsync();
            await Facade.AnalogInput1Max.ReadValueAsync();
            await base.InitAsync();
        }
    }
}
