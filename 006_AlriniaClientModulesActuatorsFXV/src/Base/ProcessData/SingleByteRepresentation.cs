using Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ProcessData
{
    /// <summary>
    /// A byte shown as a number with a unit, under a group caption and a value caption.
    /// </summary>
    public class SingleByteRepresentation : ByteRepresentationBase, ISingleByteRepresentation
    {
        private byte _value;

        public SingleByteRepresentation(string textId, LocalizationServiceExcel localizationService, string valueTextId, string unit)
            : base(textId, localizationService)
        {
            ValueTextId = valueTextId;
            Unit = unit;
        }

        public string ValueTextId { get; }

        public string ValueText => LocalizationService?.GetText(ValueTextId) ?? ValueTextId;

        public string Unit { get; }

        public byte Value
        {
            get => _value;
            private set => this.RaiseAndSetIfChanged(ref _value, value);
        }

        public void SetValue(byte value)
        {
            Value = value;
        }
    }
}
