/*
 * Edits the Profibus adapter's bus parameters: baud rate, slot time, minimum and maximum station
 * delay, setup time, target rotation time, gap update factor, highest station address and retry
 * limit. Each parameter has a value property held in this view model, plus Text and Unit
 * properties read directly from the adapter settings object. UpdatePropertiesBySetting picks up
 * that object, raises change notifications for the read-through properties, and copies each shadow
 * value into its value property. CloseOK writes every value back to the shadow values before the
 * base close runs. Until a ProfibusAdapterSettings object is loaded, BaudrateSetting and all Text
 * and Unit properties return null.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
    public class ProfibusConnectionViewModel : FieldbusConnectionViewModel
    {
        private int _selectedBaudrate;
        private ushort _slotTimeValue;
        private ushort _minStationDelayValue;
        private ushort _maxStationDelayValue;
        private byte _setupTimeValue;
        private uint _targetRotationTimeValue;
        private byte _gapUpdateFactorValue;
        private byte _highestStationAddressValue;
        private byte _maxRetryLimitValue;

        /// <summary>
        /// This object is the source for all read-through properties and the target CloseOK writes
        /// to; it stays null until UpdatePropertiesBySetting finds Profibus settings.
        /// </summary>
        private ProfibusAdapterSettings _adapterSettings;

        /// <summary>
        /// Exposes the whole baud rate setting object; the edited value is kept separately in
        /// SelectedBaudrate.
        /// </summary>
        public Setting<int> BaudrateSetting => _adapterSettings?.BaudRate;

        public int SelectedBaudrate
        {
            get => _selectedBaudrate;
            // The value setters pass false for the broadcast flag and give the property name
            // explicitly, so a change raises PropertyChanged without a messenger broadcast.
            set => Set(ref _selectedBaudrate, value, false, nameof(SelectedBaudrate));
        }

        /// <summary>
        /// The Text and Unit properties are computed on each read and have no change notification
        /// of their own, so bindings only pick up new values when InitText raises them.
        /// </summary>
        public string SlotTimeText => _adapterSettings?.SlotTime.Text;

        public string SlotTimeUnit => _adapterSettings?.SlotTime.Unit;

        public ushort SlotTimeValue
        {
            get => _slotTimeValue;
            set => Set(ref _slotTimeValue, value, false, nameof(SlotTimeValue));
        }

        public string MinStationDelayText => _adapterSettings?.MinStationDelay.Text;

        public string MinStationDelayUnit => _adapterSettings?.MinStationDelay.Unit;

        public ushort MinStationDelayValue
        {
            get => _minStationDelayValue;
            set => Set(ref _minStationDelayValue, value, false, nameof(MinStationDelayValue));
        }

        public string MaxStationDelayText => _adapterSettings?.MaxStationDelay.Text;

        public string MaxStationDelayUnit => _adapterSettings?.MaxStationDelay.Unit;

        public ushort MaxStationDelayValue
        {
            get => _maxStationDelayValue;
            set => Set(ref _maxStationDelayValue, value, false, nameof(MaxStationDelayValue));
        }

        public string SetupTimeText => _adapterSettings?.SetupTime.Text;

        public string SetupTimeUnit => _adapterSettings?.SetupTime.Unit;

        public byte SetupTimeValue
        {
            get => _setupTimeValue;
            set => Set(ref _setupTimeValue, value, false, nameof(SetupTimeValue));
        }

        public string TargetRotationTimeText => _adapterSettings?.TargetRotationTime.Text;

        public string TargetRotationTimeUnit => _adapterSettings?.TargetRotationTime.Unit;

        public uint TargetRotationTimeValue
        {
            get => _targetRotationTimeValue;
            set => Set(ref _targetRotationTimeValue, value, false, nameof(TargetRotationTimeValue));
        }

        public string GapUpdateFactorText => _adapterSettings?.GapUpdateFactor.Text;

        public string GapUpdateFactorUnit => _adapterSettings?.GapUpdateFactor.Unit;

        public byte GapUpdateFactorValue
        {
            get => _gapUpdateFactorValue;
            set => Set(ref _gapUpdateFactorValue, value, false, nameof(GapUpdateFactorValue));
        }

        public string HighestStationAddressText => _adapterSettings?.HighestStationAddress.Text;

        public string HighestStationAddressUnit => _adapterSettings?.HighestStationAddress.Unit;

        public byte HighestStationAddressValue
        {
            get => _highestStationAddressValue;
            set => Set(ref _highestStationAddressValue, value, false, nameof(HighestStationAddressValue));
        }

        public string MaxRetryLimitText => _adapterSettings?.MaxRetryLimit.Text;

        public string MaxRetryLimitUnit => _adapterSettings?.MaxRetryLimit.Unit;

        public byte MaxRetryLimitValue
        {
            get => _maxRetryLimitValue;
            set => Set(ref _maxRetryLimitValue, value, false, nameof(MaxRetryLimitValue));
        }

        /// <summary>
        /// Both constructors pass null for folder and base name to the base class and then set up
        /// the fieldbus language.
        /// </summary>
        public ProfibusConnectionViewModel(FbusSettings fbusSettings, string title) : base(fbusSettings, title, null, null)
        {
            Init();
        }

        public ProfibusConnectionViewModel(FieldbusType fbusType, string title) : base(fbusType, title, null, null)
        {
            Init();
        }

        private void Init()
        {
            // Passes the localization service's current culture name to the fieldbus library's
            // language setup, with null as the second argument.
            Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.SetupLanguage(LocalizationService.Instance.CurrentCulture.Name, null);
        }

        /// <summary>
        /// Raises change notifications for SelectedBaudrate and all eight Text and Unit pairs, so
        /// bindings re-read them from the newly loaded settings object.
        /// </summary>
        private void InitText()
        {
            RaisePropertyChanged(nameof(SelectedBaudrate));
            RaisePropertyChanged(nameof(SlotTimeText));
            RaisePropertyChanged(nameof(MinStationDelayText));
            RaisePropertyChanged(nameof(MaxStationDelayText));
            RaisePropertyChanged(nameof(SetupTimeText));
            RaisePropertyChanged(nameof(TargetRotationTimeText));
            RaisePropertyChanged(nameof(GapUpdateFactorText));
            RaisePropertyChanged(nameof(HighestStationAddressText));
            RaisePropertyChanged(nameof(MaxRetryLimitText));

            RaisePropertyChanged(nameof(SlotTimeUnit));
            RaisePropertyChanged(nameof(MinStationDelayUnit));
            RaisePropertyChanged(nameof(MaxStationDelayUnit));
            RaisePropertyChanged(nameof(SetupTimeUnit));
            RaisePropertyChanged(nameof(TargetRotationTimeUnit));
            RaisePropertyChanged(nameof(GapUpdateFactorUnit));
            RaisePropertyChanged(nameof(HighestStationAddressUnit));
            RaisePropertyChanged(nameof(MaxRetryLimitUnit));
        }

        protected override void UpdatePropertiesBySetting()
        {
            if (FbusSettings.AdapterSavedSettings != null)
            {
                // The as-cast gives null for any other adapter type, which leaves the properties
                // unchanged and makes CloseOK skip the write-back.
                _adapterSettings = FbusSettings.AdapterSavedSettings.Settings as ProfibusAdapterSettings;

                if (_adapterSettings != null)
                {
                    // Labels, units and the baud rate setting are notified before the values are
                    // copied; SelectedBaudrate is notified again by its own setter if its value
                    // changes.
                    InitText();
                    RaisePropertyChanged(nameof(BaudrateSetting));

                    // Each value property starts from the setting's shadow value, and edits reach
                    // the shadow values again only in CloseOK.
                    SelectedBaudrate = _adapterSettings.BaudRate.ShadowValue;
                    SlotTimeValue = _adapterSettings.SlotTime.ShadowValue;
                    MinStationDelayValue = _adapterSettings.MinStationDelay.ShadowValue;
                    MaxStationDelayValue = _adapterSettings.MaxStationDelay.ShadowValue;
                    SetupTimeValue = _adapterSettings.SetupTime.ShadowValue;
                    TargetRotationTimeValue = _adapterSettings.TargetRotationTime.ShadowValue;
                    GapUpdateFactorValue = _adapterSettings.GapUpdateFactor.ShadowValue;
                    HighestStationAddressValue = _adapterSettings.HighestStationAddress.ShadowValue;
                    MaxRetryLimitValue = _adapterSettings.MaxRetryLimit.ShadowValue;
                }
            }
        }

        protected override void CloseOK()
        {
            // The nine values are written back only if settings were loaded; the base close runs
            // in either case.
            if (_adapterSettings != null)
            {
                _adapterSettings.BaudRate.ShadowValue = SelectedBaudrate;
                _adapterSettings.SlotTime.ShadowValue = SlotTimeValue;
                _adapterSettings.MinStationDelay.ShadowValue = MinStationDelayValue;
                _adapterSettings.MaxStationDelay.ShadowValue = MaxStationDelayValue;
                _adapterSettings.SetupTime.ShadowValue = SetupTimeValue;
                _adapterSettings.TargetRotationTime.ShadowValue = TargetRotationTimeValue;
                _adapterSettings.GapUpdateFactor.ShadowValue = GapUpdateFactorValue;
                _adapterSettings.HighestStationAddress.ShadowValue = HighestStationAddressValue;
                _adapterSettings.MaxRetryLimit.ShadowValue = MaxRetryLimitValue;
            }

            base.CloseOK();
        }
    }
}
