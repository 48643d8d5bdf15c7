using System;
using Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ProcessData
{
    /// <summary>
    /// A two-byte value (high byte first) shown as a number with a unit. The raw value is divided
    /// by 10^decimalPlaces for display.
    /// </summary>
    public class HighLowByteRepresentation : ByteRepresentationBase
    {
        private ushort _value;

        public HighLowByteRepresentation(string textId, LocalizationServiceExcel localizationService, string valueTextId,
            int byteCount, int decimalPlaces, string unit)
            : base(textId, localizationService)
        {
            ValueTextId = valueTextId;
            ByteCount = byteCount;
            DecimalPlaces = decimalPlaces;
            Unit = unit;
        }

        public string ValueTextId { get; }

        public string ValueText => LocalizationService?.GetText(ValueTextId) ?? ValueTextId;

        public int ByteCount { get; }

        public int DecimalPlaces { get; }

        public string Unit { get; }

        public ushort Value
        {
            get => _value;
            private set
            {
                this.RaiseAndSetIfChanged(ref _value, value);
                this.RaisePropertyChanged(nameof(DisplayValue));
            }
        }

        public double DisplayValue => _value / Math.Pow(10, DecimalPlaces);

        public void SetValue(ushort value)
        {
            Value = value;
        }
    }
}
