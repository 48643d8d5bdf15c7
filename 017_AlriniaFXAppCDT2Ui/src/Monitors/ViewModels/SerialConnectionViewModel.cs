/*
 * View model for a dialog that chooses a serial adapter and its line parameters. For each
 * parameter, a Setting<int> supplies labels mapped to index strings, and a Selected* property
 * holds the chosen index; GetBaudRate, GetParity and GetStopBits translate those indices into enum
 * values. The constructor loads the adapter list, reads the saved port name and sets defaults of
 * 115200 baud, no parity and one stop bit. It then calls UpdatePropertiesBySetting to copy them
 * into the Selected* properties. Only the adapter name is persisted, when OK is pressed; the line
 * parameters start from the defaults on every construction.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Common.Service.Renlanix.IO;
using System.Collections.Generic;
using System.Linq;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.Common.Service.Renlanix.IO.COM;
using System.IO.Ports;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
    internal class SerialConnectionViewModel : BaseWindowViewModel
    {
        private readonly CDT2Settings _cdt2Settings;
        private string _title;
        private List<Adapter> _adapters;
        private Adapter _selectedAdapter;
        private int _selectedBaudrate;
        private int _selectedParity;
        private int _selectedStopBits;
        private string _savedAdapterName;

        public string Title
        {
            get => _title;
            set => Set(ref _title, value);
        }
        public List<Adapter> Adapters
        {
            get => _adapters;
            set => Set(ref _adapters, value);
        }

        public Adapter SelectedAdapter
        {
            get => _selectedAdapter;
            set => Set(ref _selectedAdapter, value);
        }
        public Setting<int> BaudrateSetting { get; set; }
        public int SelectedBaudrate
        {
            get => _selectedBaudrate;
            set => Set(ref _selectedBaudrate, value);
        }
        public Setting<int> ParitySetting { get; set; }
        public int SelectedParity
        {
            get => _selectedParity;
            set => Set(ref _selectedParity, value);
        }
        public Setting<int> StopBitsSetting { get; set; }
        public int SelectedStopBits
        {
            get => _selectedStopBits;
            set => Set(ref _selectedStopBits, value);
        }
        /// <summary>
        /// These set plain values without raising change notification, so a bound view only sees
        /// the value present when it reads the binding.
        /// </summary>
        public bool IsBaudrateEnabled { get; set; }
        public bool IsParityEnabled { get; set; }
        public bool IsStopBitsEnabled { get; set; }

        public SerialConnectionViewModel(string title, CDT2Settings cdt2Settings)
        {
            Title = title;
            _cdt2Settings = cdt2Settings;
            // The index strings "0" to "4" match the cases in GetBaudRate; for example "57.6
            // KBaud" stores "3", which GetBaudRate turns into BaudRate57600.
            BaudrateSetting = new Setting<int>(null, true, "", "BaudrateSetting", "", "Baudrate", 1)
            {
                ValueList = new Dictionary<string, string>
                {
                    { "9.6 KBaud", "9600" },
                    { "19.2 KBaud", "19200" },
                    { "38.4 KBaud", "38400" },
                    { "57.6 KBaud", "57600" },
                    { "115.2 KBaud", "115200" }
                }
            };
            // These indices equal the numeric values of System.IO.Ports.Parity, which lets the
            // constructor assign (int)Parity.None directly.
            ParitySetting = new Setting<int>(null, true, "", "ParitySetting", "", "Parity", 2)
            {
                ValueList = new Dictionary<string, string>
                {
                    { "None", "0" },
                    { "Odd", "1" },
                    { "Even", "2" },
                    { "Mark", "3" },
                    { "Space", "4" }
                }
            };
            // Labels are not in index order: "1.5" is index 3, matching StopBits.OnePointFive in
            // GetStopBits.
            StopBitsSetting = new Setting<int>(null, true, "", "StopBitsSetting", "", "StopBits", 1)
            {
                ValueList = new Dictionary<string, string>
                {
                    { "0", "0" },
                    { "1", "1" },
                    { "2", "2" },
                    { "1.5", "3" }
                }
            };
            Adapters = Alrinia.FX.App.Common.CS2.Core.Com.ComDriver.GetAvailabAdapters(false).ToList();
            _savedAdapterName = _cdt2Settings.UserSettings.SerialConnectionComPort;
            // The baud default goes through GetBaudRateIndex and resolves to 4, while parity and
            // stop bits are cast directly because their indices equal the enum values;
            // (int)StopBits.One is 1, the "1" entry.
            BaudrateSetting.Value = GetBaudRateIndex(BaudRate.BaudRate115200);
            ParitySetting.Value = (int)Parity.None;
            StopBitsSetting.Value = (int)StopBits.One;
            UpdatePropertiesBySetting();
        }

        /// <summary>
        /// OK stays disabled until an adapter is selected, which guarantees that CloseOK can read
        /// SelectedAdapter.Name.
        /// </summary>
        protected override bool CloseOKCanExecute()
        {

            return SelectedAdapter != null;
        }

        protected override void CloseOK()
        {
            // The port name is saved before the base close runs.
            _cdt2Settings.UserSettings.SerialConnectionComPort = SelectedAdapter.Name;
            _cdt2Settings.Save();
            base.CloseOK();
        }

        public void Dispose()
        {

        }
        /// <summary>
        /// Any index outside 0 to 3 yields 115200, so index 4 and out-of-range values give the same
        /// result.
        /// </summary>
        public BaudRate GetBaudRate()
        {
            switch (SelectedBaudrate)
            {
                case 0: return BaudRate.BaudRate9600;
                case 1: return BaudRate.BaudRate19200;
                case 2: return BaudRate.BaudRate38400;
                case 3: return BaudRate.BaudRate57600;
            }
            return BaudRate.BaudRate115200;
        }
        /// <summary>
        /// The inverse of GetBaudRate: 115200 and any unlisted rate give index 4.
        /// </summary>
        public int GetBaudRateIndex(BaudRate rate)
        {
            switch (rate)
            {
                case BaudRate.BaudRate9600: return 0;
                case BaudRate.BaudRate19200: return 1;
                case BaudRate.BaudRate38400: return 2;
                case BaudRate.BaudRate57600: return 3;
            }
            return 4;
        }

        /// <summary>
        /// Any index outside 0 to 4 yields Even.
        /// </summary>
        public Parity GetParity()
        {
            switch (SelectedParity)
            {
                case 0: return Parity.None;
                case 1: return Parity.Odd;
                case 2: return Parity.Even;
                case 3: return Parity.Mark;
                case 4: return Parity.Space;
            }
            return Parity.Even;
        }

        /// <summary>
        /// Any index outside 0 to 3 yields One.
        /// </summary>
        public StopBits GetStopBits()
        {
            switch (SelectedStopBits)
            {
                case 0: return StopBits.None;
                case 1: return StopBits.One;
                case 2: return StopBits.Two;
                case 3: return StopBits.OnePointFive;
            }
            return StopBits.One;
        }

        /// <summary>
        /// Change notification for the Setting objects is raised first; then their current values
        /// are copied into the Selected* properties.
        /// </summary>
        protected void UpdatePropertiesBySetting()
        {
            RaisePropertyChanged(nameof(BaudrateSetting));
            RaisePropertyChanged(nameof(ParitySetting));
            RaisePropertyChanged(nameof(StopBitsSetting));
            SelectedBaudrate = BaudrateSetting.Value;
            SelectedParity = ParitySetting.Value;
            SelectedStopBits = StopBitsSetting.Value;
            // Matching uses Contains, and the first adapter in list order wins: a saved name
            // "COM1" would also match an adapter named "COM10". A null or empty saved name leaves
            // the selection empty.
            SelectedAdapter = string.IsNullOrEmpty(_savedAdapterName) ? null : Adapters.FirstOrDefault(x => x.Name.Contains(_savedAdapterName));
        }
    }
}
