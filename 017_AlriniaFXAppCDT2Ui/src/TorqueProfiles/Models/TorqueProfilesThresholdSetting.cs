/*
 * Wraps one torque threshold that is held as a pair of scaled settings, one in percent and one in
 * newton-metres, and shows one of them at a time as CurrentValue. The constructor and Read choose
 * which one to show from the values. Write clears the setting that is not shown and writes both.
 * Reset restores both and picks the shown one by the unit recorded at the last construction, read
 * or write. CurrentValueChanged carries true after a toggle and false after a successful write or
 * a reset.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

using System;
using System.Threading.Tasks;

namespace Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Models
{
    public class TorqueProfilesThresholdSetting : ViewModelBase
    {
        public string AlternativeName { get; }

        private readonly DataObjectSettingScaled? _percentageValue;

        private readonly DataObjectSettingScaled? _newtonMeterValue;

        /// <summary>
        /// Always refers to one of the two settings, or null, because ToggleUnitCmd compares them
        /// by reference.
        /// </summary>
        private DataObjectSettingScaled? _currentValue;
        
        /// <summary>
        /// Unit of CurrentValue when it was last set by the constructor, Read or a successful
        /// Write; Reset relies on it.
        /// </summary>
        private UnitTypeBase _initialUnit;

        public DataObjectSettingScaled? CurrentValue
        {
            get => _currentValue;
            set => Set(nameof(CurrentValue), ref _currentValue, value);
        }

        private RelayCommand? _toggleUnitCmd;

        public event EventHandler<bool>? CurrentValueChanged;

        public RelayCommand ToggleUnitCmd => _toggleUnitCmd ??= new RelayCommand(() =>
        {
            // If newton-metres is shown, the command switches to percent; in every other case it
            // switches to the newton-metre setting.
            CurrentValue = ReferenceEquals(CurrentValue, _newtonMeterValue) ? _percentageValue : _newtonMeterValue;
            CurrentValueChanged?.Invoke(this, true);
        });

        public TorqueProfilesThresholdSetting(string alternativeName, DataObjectSettingScaled? percentageValue, DataObjectSettingScaled? newtonMeterValue)
        {
            AlternativeName = alternativeName;
            _percentageValue = percentageValue;
            _newtonMeterValue = newtonMeterValue;

            if (percentageValue != null)
            {
                // Both settings receive the same AlternativeName, so either one displays the same
                // label.
                percentageValue.AlternativeName = alternativeName;
            }
            if (newtonMeterValue != null)
            {
                newtonMeterValue.AlternativeName = alternativeName;
            }

            if (_newtonMeterValue == null)
            {
                CurrentValue = _percentageValue;
            }
            else
            {
                // A non-zero newton-metre value wins. For example, an Nm value of 0 and a percent
                // value of 40 shows the percent setting.
                CurrentValue = newtonMeterValue?.ValueSettingScaled.UiValue != 0 ? _newtonMeterValue : _percentageValue;
            }

            if (CurrentValue != null)
            {
                _initialUnit = CurrentValue.ValueSettingScaled.Unit;
            }
        }

        /// <summary>
        /// Reads both settings from their source first, then applies the same choice as the
        /// constructor, so the values just read decide which setting is shown.
        /// </summary>
        public async Task Read()
        {
            if (_percentageValue != null)
            {
                await _percentageValue.Read();
            }

            if (_newtonMeterValue != null)
            {
                await _newtonMeterValue.Read();
            }

            if (_newtonMeterValue == null)
            {
                CurrentValue = _percentageValue;
            }
            else
            {
                CurrentValue = _newtonMeterValue.ValueSettingScaled.UiValue != 0 ? _newtonMeterValue : _percentageValue;
            }

            if (CurrentValue != null)
            {
                _initialUnit = CurrentValue.ValueSettingScaled.Unit;
            }
        }

        public async Task Write()
        {
            if (CurrentValue == null)
            {
                return;
            }

            // Zeroes the setting that is not shown, so a later Read picks the same one again: a
            // zero Nm value falls back to percent.
            if (CurrentValue == _newtonMeterValue)
            {
                _percentageValue!.ValueSettingScaled.UiValue = 0;
            }
            else if (_newtonMeterValue != null)
            {
                _newtonMeterValue.ValueSettingScaled.UiValue = 0;
            }

            // status becomes true if either write reports success. Only then is the event raised
            // and _initialUnit updated.
            var status = false;

            if (await _percentageValue!.Write())
            {
                status = true;
            }

            if (_newtonMeterValue != null)
            {
                if (await _newtonMeterValue.Write())
                {
                    status = true;
                }
            }

            if (status)
            {
                CurrentValueChanged?.Invoke(this, false);
                _initialUnit = CurrentValue.ValueSettingScaled.Unit;
            }
        }

        /// <summary>
        /// Resetting both values and then choosing by _initialUnit instead of by value restores the
        /// unit that was shown when the settings were last read or written.
        /// </summary>
        public void Reset()
        {
            _percentageValue?.ResetValue();
            _newtonMeterValue?.ResetValue();

            if (_newtonMeterValue == null)
            {
                CurrentValue = _percentageValue;
            }
            else
            {
                CurrentValue = _initialUnit == UnitTypeBase.Percent ? _percentageValue : _newtonMeterValue;
            }

            CurrentValueChanged?.Invoke(this, false);
        }
    }
}
