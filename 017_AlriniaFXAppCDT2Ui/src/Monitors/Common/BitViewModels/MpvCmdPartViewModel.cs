/*
 * Offers a fixed set of one-byte command values as a pick list over an 8-bit value, with display
 * texts, a selection and OK/Cancel commands. The constructor builds the items either from a value
 * list with text IDs or from a bit item's value list, then fills in their texts. Whenever the
 * inherited value changes, the selection is recomputed from it, and the shown text and the
 * direct-drive flag follow. Set writes the picked item back as the value, and Cancel reselects
 * from the current value. A language change reloads all item texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public class MpvCmdPartViewModel : UInt8ViewModel
    {
        /// <summary>
        /// Only used when texts come from text IDs, which is when no bit item was passed.
        /// </summary>
        private readonly AlternativeTextType _alternativeTextType;

        private string _title;

        private string _currentValue;

        /// <summary>
        /// When set, item texts are taken from its value list by position, even if the items
        /// themselves were built from mpvEnumValues.
        /// </summary>
        private readonly BitItem _bitItem;
        
        private MpvEnumItem _selectedItem;

        private TranslatableString _cancelButtonText;
        private TranslatableString _okButtonText;
        private bool _directDriveCommandActive;

        /// <summary>
        /// Value that means no MPV command is issued
        /// </summary>
        private const byte NoMpvCommand = 0;

        public string Title
        {
            get => _title;
            set
            {
                Set(ref _title, value);
            }
        }

        public string CurrentValue
        {
            get => _currentValue;
            set
            {
                Set(ref _currentValue, value);
            }
        }
        
        public TranslatableString CancelButtonText
        {
            get => _cancelButtonText;
            set { Set(ref _cancelButtonText, value); }
        }        
        
        public TranslatableString OkButtonText
        {
            get => _okButtonText;
            set { Set(ref _okButtonText, value); }
        }

        public List<MpvEnumItem> MpvEnumItems { get; }

        public MpvEnumItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                Set(ref _selectedItem, value);
            }
        }

        /// <summary>
        /// True unless the selected item's value is NoMpvCommand; with no selection the comparison
        /// null != 0 is true, so the flag is true then as well. A change is raised only when the
        /// value actually differs.
        /// </summary>
        public bool DirectDriveCommandActive
        {
            get => _directDriveCommandActive;
            set
            {
                if (value == _directDriveCommandActive)
                {
                    return;
                }

                _directDriveCommandActive = value;
                RaisePropertyChanged();
            }
        }

        public RelayCommand SetCommand { get; }
        public RelayCommand CancelCommand { get; }

        /// <summary>
        /// mpvEnumValues takes precedence over bitItem when both are given. A positive numBits caps
        /// how many bit-item entries are read, and the default of -1 reads them all. Any entry
        /// above 255 throws InvalidOperationException.
        /// </summary>
        public MpvCmdPartViewModel(IEnumerable<ValueListItem> mpvEnumValues, AlternativeTextType alternativeTextType, BitItem bitItem = null, int numBits = -1)
        {
            _alternativeTextType = alternativeTextType;
            _bitItem = bitItem;            

            MpvEnumItems = new List<MpvEnumItem>();

            // The selection stays null until the first value change, because nothing here computes
            // it during construction; until then Set is disabled and CurrentValue shows INV.
            SetCommand = new RelayCommand(Set, () => (!IsReadOnly && SelectedItem != null));
            CancelCommand = new RelayCommand(Cancel, () => !IsReadOnly);

            ValueChanged += OnValueChanged;

            LocalizationService.Instance.LanguageChanged += InstanceOnLanguageChanged;

            // Adjust mpv enum items.
            if (mpvEnumValues != null)
            {
                foreach (var valueListItem in mpvEnumValues)
                {
                    if (valueListItem.Value > byte.MaxValue)
                    {
                        throw new InvalidOperationException("value exceeds 255");
                    }
                    MpvEnumItems.Add(new MpvEnumItem
                    {
                        TextId = valueListItem.ID,
                        Value = (byte)valueListItem.Value
                    });
                }
            }
            else if (bitItem != null && bitItem.ValueList != null)
            {
                foreach (var valueItem in bitItem.ValueList)
                {
                    int value;
                    // If parsing fails, TryParse leaves value at 0, so such an entry gets the
                    // value NoMpvCommand.
                    int.TryParse(valueItem.Value, out value);

                    if (value > byte.MaxValue)
                    {
                        throw new InvalidOperationException("value exceeds 255");
                    }

                    MpvEnumItems.Add(
                        new MpvEnumItem
                        {
                            Text = valueItem.Text,
                            Value = (byte)value
                        });

                    // Example: numBits 2 adds the first entry (counter becomes 1), adds the second
                    // (counter becomes 0) and stops, so at most numBits entries are read.
                    if (numBits > 0 && --numBits <= 0)
                        break;
                }
            }

            // Update all texts.
            UpdateItemTexts();
        }

        private void UpdateItemTexts()
        {
            if (_bitItem != null)
            {
                // Bounded by both lengths; items beyond the bit item's list keep whatever text
                // they already had.
                for (int i = 0; i < MpvEnumItems.Count && i < _bitItem.ValueList.Length; i++)
                {
                    MpvEnumItems[i].Text = _bitItem.ValueList[i].Text;
                }
            }
            else
            {
                foreach (var mpvEnumItem in MpvEnumItems)
                {
                    mpvEnumItem.Text = LocalizationService.Instance.GetDataObjectText(
                        mpvEnumItem.TextId,
                        TextType.PlainText,
                        _alternativeTextType);
                }
            }
            // Refreshes CurrentValue, since the selected item's text may have just changed.
            UpdateCurrentValueText();
        }

        private void InstanceOnLanguageChanged(object sender, EventArgs e)
        {
            UpdateItemTexts();
        }

        private void OnValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateSelectedItem();
        }

        private void UpdateSelectedItem()
        {
            // If no item or more than one has the current value, the selection is null; duplicates
            // are possible, so the matches are counted before one is taken.
            var matches = MpvEnumItems.Where(x => x.Value == Value).Take(2).ToList();
            SelectedItem = matches.Count == 1 ? matches[0] : null;

            UpdateCurrentValueText();

            DirectDriveCommandActive = SelectedItem?.Value != NoMpvCommand;
        }

        private void UpdateCurrentValueText()
        {
            // INV is shown when the value matches no item or matches several.
            CurrentValue = SelectedItem != null ? SelectedItem.Text : "INV";
        }

        private void Cancel()
        {
            // Drops a pick the user has not confirmed by reselecting the item that matches the
            // current value.
            UpdateSelectedItem();
        }

        /// <summary>
        /// Copies the picked item's byte into the value; without a pick the value becomes null.
        /// </summary>
        private void Set()
        {
            if (SelectedItem != null)
            {
                Value = SelectedItem.Value;
            }
            else
            {
                Value = null;
            }
        }
    }
}
