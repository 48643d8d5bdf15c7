/*
 * Lets the user pick how a Modbus device discovery scans addresses, then passes the chosen address
 * set to the adapter and saves the choice in the monitor settings. The constructor reads the mode,
 * mask and address bounds from FieldbusMonitorSettings. Every new SearchMask is checked by
 * CheckMask, and the result in IsMaskValid enables the OK command in Mask mode. CloseOK turns the
 * mode into one mask string: null for Complete, "start-end" for Specific, or the typed mask. It
 * stores that string as the adapter's only discovery entry and saves the mode as integer text.
 */
using System;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
    public class ModbusDiscoveryViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Holds the result of the latest CheckMask run and is refreshed on every SearchMask
        /// assignment, including the one CloseOK makes in Specific mode.
        /// </summary>
        private bool _isMaskValid;
        private ModbusSearchMode _searchMode;
        private byte _startAddress;
        private byte _endAddress;
        private string _searchMask;
        private readonly IAdapter _adapter;
        private readonly FieldbusMonitorSettings _monitorSettings;

        public bool IsMaskValid
        {
            get => _isMaskValid;
            set => Set(ref _isMaskValid, value);
        }

        public ModbusSearchMode SearchMode
        {
            get => _searchMode;
            set
            {
                Set(ref _searchMode, value);

                // Entering Mask mode reloads the saved mask, and through the SearchMask setter
                // this also refreshes IsMaskValid; unsaved mask edits are therefore replaced when
                // the user returns to Mask mode.
                if (_searchMode == ModbusSearchMode.Mask)
                {
                    SearchMask = _monitorSettings.DiscoveryMask.Value;
                }
            }
        }

        public byte StartAddress
        {
            get => _startAddress;
            set => Set(ref _startAddress, value);
        }

        public byte EndAddress
        {
            get => _endAddress;
            set => Set(ref _endAddress, value);
        }

        public string SearchMask
        {
            get => _searchMask;
            set
            {
                Set(ref _searchMask, value);
                // CheckMask removes spaces only for its own check, so the stored mask keeps them.
                IsMaskValid = CheckMask(value);
            }
        }

        /// <summary>
        /// With a null adapter or null settings the constructor returns before loading anything,
        /// and mode, mask and addresses keep their defaults.
        /// </summary>
        public ModbusDiscoveryViewModel(IAdapter adapter, FieldbusMonitorSettings monitorSettings)
        {
            _adapter = adapter;

            if (_adapter == null)
            {
                return;
            }

            _monitorSettings = monitorSettings;

            if (_monitorSettings == null)
            {
                return;
            }

            // Settings are stored as text and converted here by ValueHelper.ToInt. The mask is set
            // after the mode, so in Mask mode the same saved mask is assigned twice.
            SearchMode = (ModbusSearchMode)ValueHelper.ToInt(monitorSettings.DiscoveryMode.Value, 1, false, 1, 3);
            SearchMask = monitorSettings.DiscoveryMask.Value;
            StartAddress = (byte)ValueHelper.ToInt(monitorSettings.DiscoveryStartAddress.Value, 1, false, 1, 247);
            EndAddress = (byte)ValueHelper.ToInt(monitorSettings.DiscoveryEndAddress.Value, 247, false, 1, 247);
        }

        protected override void CloseOK()
        {
            switch (SearchMode)
            {
                case ModbusSearchMode.Complete:
                    SearchMask = null;
                    break;

                case ModbusSearchMode.Specific:
                    // For example, StartAddress 1 and EndAddress 247 give "1-247". This assignment
                    // also reruns CheckMask.
                    SearchMask = $"{StartAddress}-{EndAddress}";
                    _monitorSettings.DiscoveryStartAddress.Value = StartAddress.ToString();
                    _monitorSettings.DiscoveryEndAddress.Value = EndAddress.ToString();
                    break;

                case ModbusSearchMode.Mask:
                    _monitorSettings.DiscoveryMask.Value = SearchMask;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The adapter ends up with exactly one discovery entry, and in Complete mode that
            // entry is null.
            _adapter.DiscoveryAddresses.Clear();
            _adapter.DiscoveryAddresses.Add(SearchMask);
            _monitorSettings.DiscoveryMode.Value = ((int)SearchMode).ToString();

            base.CloseOK();
        }

        /// <summary>
        /// OK is enabled for any Complete search, for a Specific range whose start does not exceed
        /// its end, or for a mask that passed CheckMask; any other mode value disables it.
        /// </summary>
        protected override bool CloseOKCanExecute()
        {
            switch (SearchMode)
            {
                case ModbusSearchMode.Complete:
                    return true;
                case ModbusSearchMode.Specific:
                    return StartAddress <= EndAddress;
                case ModbusSearchMode.Mask:
                    return IsMaskValid;
            }

            return false;
        }

        /// <summary>
        /// Returns true when every character is a digit, comma or hyphen, so an empty string
        /// passes.
        /// </summary>
        private bool CheckAllowed(string format)
        {
            string allowed = "1234567890,-";

            foreach (char c in format)
            {
                if (!allowed.Contains(c.ToString()))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Accepts comma-separated single addresses or "a-b" ranges, each within 1 to 247 and
        /// strictly ascending. Trace for "1-10, 20": the space is removed, the range passes and
        /// sets lastValue to 10, then 20 is above 10, so the mask is valid; "10,5" and "5-5" fail.
        /// </summary>
        private bool CheckMask(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            value = value.Replace(" ", "");

            if (!CheckAllowed(value))
            {
                return false;
            }

            // Empty entries are dropped, so a mask made only of commas yields no entries and is
            // accepted.
            string[] maskArray = value.Split(new []{ "," }, StringSplitOptions.RemoveEmptyEntries);
            int lastValue = 0;

            foreach (string mask in maskArray)
            {
                // Empty pieces are dropped too, so "5-" counts as the single address 5, while "-"
                // (no items) and "1-2-3" (three items) are rejected.
                string[] maskItems = mask.Split(new[] { "-" }, StringSplitOptions.RemoveEmptyEntries);

                if (maskItems.Length < 1 || maskItems.Length > 2)
                {
                    return false;
                }

                switch (maskItems.Length)
                {
                    case 1:
                        int value2 = int.Parse(maskItems[0]);

                        if (value2 < 1 || value2 > 247)
                        {
                            return false;
                        }

                        if (value2 <= lastValue)
                        {
                            return false;
                        }

                        lastValue = value2;
                        break;

                    case 2:
                        int value1 = int.Parse(maskItems[0]);
                        int value3 = int.Parse(maskItems[1]);

                        if (value1 >= value3)
                        {
                            return false;
                        }

                        if (value1 < 1 || value1 > 247)
                        {
                            return false;
                        }

                        if (value3 < 1 || value3 > 247)
                        {
                            return false;
                        }

                        // Only the start of a range is compared with lastValue; the end of the
                        // range becomes the lower bound for the next entry.
                        if (value1 <= lastValue)
                        {
                            return false;
                        }

                        lastValue = value3;
                        break;
                }
            }

            return true;
        }
    }
}
