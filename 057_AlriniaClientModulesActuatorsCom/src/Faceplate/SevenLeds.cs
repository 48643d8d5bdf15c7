/*
 * Builds the four LED faceplate entries from the facade's LED status objects, with LED1 and LED2
 * dark red, LED3 yellow and LED4 green. It starts or stops their monitoring as a group.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Faceplate {
  public class SevenLeds : IActuatorLeds, IMonitorable {
    public SevenLeds(SevenDataDefinitionFacade facade) {
      // This order is the index order exposed by Leds and the order in which Init and Uninit visit
      // the LEDs.
      Leds = new[] {
        new SevenLed("LED1", ActuatorLedColor.DarkRed, facade.Led1Status, Observable.Return("")),
        new SevenLed("LED2", ActuatorLedColor.DarkRed, facade.Led2Status, Observable.Return("")),
        new SevenLed("LED3", ActuatorLedColor.Yellow, facade.Led3Status, Observable.Return("")),
        new SevenLed("LED4", ActuatorLedColor.Green, facade.Led4Status, Observable.Return(""))
      };
    }

    public IReadOnlyList<IActuatorLed> Leds { get; }

    public async Task Init() {
      // LEDs are started one at a time; a failure prevents the remaining LEDs from being
      // monitored.
      foreach (var led in Leds) {
        await led.Init();
      }
    }

    public async Task Uninit() {
      foreach (var led in Leds) {
        await led.Uninit();
      }
    }

    public void Dispose() { }
  }
}
