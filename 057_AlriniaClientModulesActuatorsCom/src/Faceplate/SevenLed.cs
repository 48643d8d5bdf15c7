/*
 * Turns one enum-valued LED status data object into a nullable on/off stream, with a fixed color
 * and a description stream. It starts or stops monitoring of that object for this instance.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Faceplate {
  public class SevenLed : IActuatorLed, IMonitorable { // NOSONAR: Can't call Dispose method of underlying observables, because they are not owned by this class 
    public SevenLed(string debugTag, ActuatorLedColor color, DataObjectRenlanix<DataObjectValueEnum> dataObject,
      IObservable<string> descriptionTextId) {
      DebugTag = debugTag;
      DataObject = dataObject;
      // Active is assigned only when the stream is non-null; otherwise it stays null.
      if (dataObject.Value.ValueObs.GetSubject(".ctor").AsObservable() is {} obs) {
        // Switch drops the previous inner stream whenever a new status arrives, so a blink timer
        // stops as soon as the status becomes 0, 1 or null.
        Active = Observable.Switch(obs.Select(x =>
        {
          switch (x) {
            case null: return Observable.Return((bool?) null);
            case 0: return Observable.Return((bool?) false);
            case 1: return Observable.Return((bool?) true);
            // Any status other than null, 0 or 1 blinks: Interval emits 0 after 500 ms (true),
            // then 1 after 1000 ms (false), and so on.
            default: return Observable.Interval(TimeSpan.FromMilliseconds(500)).Select(a => (bool?) (a % 2 == 0));
          }
        }));
      }

      DescriptionTextId = descriptionTextId;
      Color = Observable.Return(color);
    }

    public string DebugTag { get; }

    public IObservable<bool?> Active { get; set; }

    public DataObjectRenlanix<DataObjectValueEnum> DataObject { get; }

    public IObservable<ActuatorLedColor> Color { get; }

    public IObservable<string> DescriptionTextId { get; }

    public async Task Init() {
      await DataObject.StartMonitoringAsync(this);
    }

    public async Task Uninit() {
      await DataObject.StopMonitoringAsync(this);
    }
  }
}
