/*
 * Tracks the chosen fieldbus as five boolean flags, which views can bind to, and exposes the
 * choice as a FieldbusType through SelectedFieldbusType. Both constructors start with Modbus
 * selected.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
    public class TestbusConnectionViewModel : FieldbusConnectionViewModel
    {
        private bool _isModbusSelected;
        private bool _isProfibusSelected;
        private bool _isProfinetSelected;
        private bool _isEthernetIpSelected;
        private bool _isVariantMpvSelected;

        public bool IsModbusSelected
        {
            get => _isModbusSelected;
            set => Set(ref _isModbusSelected, value);
        }

        public bool IsProfibusSelected
        {
            get => _isProfibusSelected;
            set => Set(ref _isProfibusSelected, value);
        }

        public bool IsProfinetSelected
        {
            get => _isProfinetSelected;
            set => Set(ref _isProfinetSelected, value);
        }

        public bool IsEthernetIpSelected
        {
            get => _isEthernetIpSelected;
            set => Set(ref _isEthernetIpSelected, value);
        }

        public bool IsVariantMpvSelected
        {
            get => _isVariantMpvSelected;
            set => Set(ref _isVariantMpvSelected, value);
        }

        public FieldbusType SelectedFieldbusType
        {
            get
            {
                // The checks are first-match in the order Modbus, Profibus, Profinet. Any other
                // state returns EthernetIp, including when only the variant flag is set or when no
                // flag is set.
                if (IsModbusSelected) return FieldbusType.ModbusTcp;
                if (IsProfibusSelected) return FieldbusType.Profibus;
                if (IsProfinetSelected) return FieldbusType.Profinet;
                return FieldbusType.EthernetIp;
            }
            set
            {
                // The setter only sets the matching flag to true and never clears the others;
                // while IsModbusSelected is still true, assigning Profinet leaves the getter
                // returning ModbusTcp.
                switch (value)
                {
                    case FieldbusType.Profinet: IsProfinetSelected = true; break;
                    case FieldbusType.Profibus: IsProfibusSelected = true; break;
                    case FieldbusType.EthernetIp: IsEthernetIpSelected = true; break;
                    // This covers ModbusTcp and any FieldbusType not listed above.
                    default: IsModbusSelected = true; break;
                }
            }
        }

        public TestbusConnectionViewModel(FbusSettings fbusSettings, string title)
            : base(fbusSettings, title)
        {
            IsModbusSelected = true;
        }

        /// <summary>
        /// Passes null settings and a null title to the base constructor.
        /// </summary>
        public TestbusConnectionViewModel()
            : base(null, null)
        {
            IsModbusSelected = true;
        }
    }
}
