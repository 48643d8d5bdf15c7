using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Faceplate.Led
{
    /// <summary>
    /// The five LEDs of the Imatic local control panel in panel order (open, torque open,
    /// warnings, torque close, close). Whether a LED is lit comes from its bit in the LED byte of
    /// the monitored actual value array (LED 1 to 5); its colour is the colour parameter of that LED.
    /// </summary>
    public class ImaticLeds : IActuatorLeds
    {
        private readonly ImaticDataDefinitionFacade _facade;
        private readonly List<ImaticLed> _leds;

        public ImaticLeds(ImaticDataDefinitionFacade facade)
        {
            _facade = facade ?? throw new ArgumentNullException(nameof(facade));

            var ledByte = facade.ActualValueArray.Value.ValueObs.GetSubject()
                .Select(x => x == null ? (LedEncoded?)null : new ActualValueArray(x).Leds);

            _leds = new List<ImaticLed>
            {
                new ImaticLed("LedOpen", LedEncoded.Led1, facade.LedOpenColor, ledByte),
                new ImaticLed("LedTorqueOpen", LedEncoded.Led2, facade.LedTorqueOpenColor, ledByte),
                new ImaticLed("LedWarnings", LedEncoded.Led3, facade.LedWarningsColor, ledByte),
                new ImaticLed("LedTorqueClose", LedEncoded.Led4, facade.LedTorqueCloseColor, ledByte),
                new ImaticLed("LedClose", LedEncoded.Led5, facade.LedCloseColor, ledByte)
            };
        }

        public IReadOnlyList<IActuatorLed> Leds => _leds;

        /// <summary>
        /// Reads the colours once, then monitors the actual value array for the lit state.
        /// </summary>
        public async Task Init()
        {
            foreach (var led in _leds)
            {
                await led.Init();
            }

            await _facade.ActualValueArray.StartMonitoringAsync(this);
        }

        public async Task Uninit()
        {
            await _facade.ActualValueArray.StopMonitoringAsync(this);
        }

        public void Dispose()
        {
        }

        private sealed class ImaticLed : IActuatorLed
        {
            private readonly DataObjectImatic<DataObjectValueEnum> _colorDataObject;

            public ImaticLed(string debugTag, LedEncoded bit, DataObjectImatic<DataObjectValueEnum> colorDataObject, IObservable<LedEncoded?> ledByte)
            {
                DebugTag = debugTag;
                _colorDataObject = colorDataObject;
                DescriptionTextId = Observable.Return(debugTag);
                Active = ledByte.Select(x => x.HasValue ? (x.Value & bit) != 0 : (bool?)null);
                Color = colorDataObject == null
                    ? Observable.Return(ActuatorLedColor.Undefined)
                    : colorDataObject.Value.SelectedValueObs.GetSubject()
                        .Select(x => ToColor(x?.ValueListItem?.Name) ?? ToColor(x?.ValueListItem?.DisplayName) ?? ActuatorLedColor.Undefined);
            }

            public string DebugTag { get; }

            public IObservable<bool?> Active { get; }

            public IObservable<ActuatorLedColor> Color { get; }

            public IObservable<string> DescriptionTextId { get; }

            public async Task Init()
            {
                if (_colorDataObject != null)
                {
                    await _colorDataObject.ReadValueAsync();
                }
            }

            public Task Uninit()
            {
                return Task.CompletedTask;
            }

            /// <summary>
            /// The colour list's entries are named after the colours ("Red", "Green", ...).
            /// </summary>
            private static ActuatorLedColor? ToColor(string name)
            {
                return !string.IsNullOrWhiteSpace(name) && Enum.TryParse(name.Replace(" ", "").Replace("-", ""), true, out ActuatorLedColor color)
                    ? color
                    : null;
            }
        }
    }
}
