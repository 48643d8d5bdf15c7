/*
 * Keeps a bit-mask value, its hex text and the selection state of a list of items in step, with
 * each item standing for one bit given by its position in the list. Three sources can start a
 * change: typed hex text, an item being selected or unselected, or Value being set directly. Each
 * path sets its own flag while it writes, and the other paths check these flags so they do not
 * write back into Value while an update is still running. Values are checked against a maximum
 * built from the item count and are shown as hex.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using DynamicData;
using MoreLinq;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public sealed class DataObjectValueBitstring : DataObjectValueList
    {
        /// <summary>
        /// Digit count passed to the hex converter for every displayed value.
        /// </summary>
        public uint MaxHexDigits { get; }
        /// <summary>
        /// Fixed at 8 because a 32-bit uint holds at most 8 hex digits.
        /// </summary>
        public uint MaxHexDigitsOfType { get; }
        public uint MaxValue { get; }

        public string? UiValueAsHexString
        {
            get => _uiValueAsHexString;
            set
            {
                if (value == _uiValueAsHexString)
                {
                    return;
                }

                // Only typed text is parsed here. When the setter is called from OnValueChanged or
                // from an item change, Value already holds the result.
                if (_updatingValueFromSelectedItems == false && _updatingFromValueChanged == false)
                {
                    _updatingValueFromHexString = true;
                    // Items whose rule is not fulfilled keep their selection, and SelectItems
                    // overwrites their bits, so the stored Value can differ from the parsed text.
                    Value = SelectItems(Converter.HexStringConverter.ConvertToValue(value), true);
                    _updatingValueFromHexString = false;
                }

                // Stores the formatted form of UiValue rather than the text as typed, so the
                // display is normalised after each entry.
                RaiseAndSetIfChanged(ref _uiValueAsHexString, GetDisplayValue(UiValue, _currentCultureInfo));
            }
        }

        public string? ValueDefaultAsHexString { get; }

        public IEnumerable<SelectableValueListItem> SelectedValues => SelectableValueList.SelectableItems.Where(x => x.IsSelected);

        /// <summary>
        /// With MaxHexDigitsOfType at 8 this allows "0x" followed by one to eight hex digits.
        /// </summary>
        public string RegexMask => $"0x[0-9a-fA-F]{{1,{MaxHexDigitsOfType}}}";

        public bool IsPopupOpen
        {
            get => _isPopupOpen;
            set
            {
                if (IgnorePropertyChangedOfIsPopupOpen == false)
                {
                    RaiseAndSetIfChanged(ref _isPopupOpen, value);
                }
                else
                {
                    // Sets the field without raising a change notification.
                    _isPopupOpen = value;
                }
            }
        }

        public bool IgnorePropertyChangedOfIsPopupOpen { get; set; }

        public bool IgnoreMaxCheck { get; set; }

        /// <summary>
        /// Goes through the hex setter, so items with an unfulfilled rule keep their current state.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> SelectAllCmd => _selectAllCmd ??= ReactiveCommand.Create(() => { UiValueAsHexString = GetDisplayValue(MaxValue, _currentCultureInfo); });

        public ReactiveCommand<RxVoid, RxVoid> SelectNoneCmd => _selectNoneCmd ??= ReactiveCommand.Create(() => { UiValueAsHexString = GetDisplayValue(0, _currentCultureInfo); });

        public DataObjectValueBitstring(string id, IDataObjectValueConverter<uint?> dataObjectValueConverter, ValueList valueList, uint? valueDefault) : base(id, dataObjectValueConverter, valueList, valueDefault)
        {
            MaxHexDigits = Converter.HexStringConverter.GetMaxHexDigits(MaxListCount);
            MaxHexDigitsOfType = 8;
            MaxValue = GetMaxValue();
            ValueDefaultAsHexString = ValueDefault == null ? null : GetDisplayValue(ValueDefault, _currentCultureInfo);

            SelectableValueList.SelectableItems.ForEach(x =>
            {
                // Skip(1) drops the first emission, so only later selection changes rebuild Value.
                x.IsSelectedObs.GetSubject().Skip(1).Subscribe(_ =>
                {
                    // Ignores changes caused by SelectItems, which would otherwise write a partial
                    // value back while items are still being updated.
                    if (_updatingValueFromHexString || _updatingFromValueChanged)
                    {
                        return;
                    }

                    _updatingValueFromSelectedItems = true;
                    Value = ToValue(GetSelectedItems());
                    _updatingValueFromSelectedItems = false;
                }).DisposeWith(CompositeDisposable);
            });
        }

        public bool Validate(string valueAsHexString, out string? errorText)
        {
            // Parses the hex text, then applies the same checks as for a numeric value.
            return Validate(Converter.HexStringConverter.ConvertToValue(valueAsHexString), out errorText);
        }

        protected override void OnValueChanged()
        {
            // Refreshes the hex text and the item selection, leaving out whichever one caused this
            // change. The flag stops both from writing back into Value.
            if (_updatingValueFromHexString == false)
            {
                _updatingFromValueChanged = true;
                UiValueAsHexString = GetDisplayValue(Value, _currentCultureInfo);
                _updatingFromValueChanged = false;
            }

            if (_updatingValueFromSelectedItems == false)
            {
                _updatingFromValueChanged = true;
                // onlyEnabled is false here, so all items follow the value, including those whose
                // rule is not fulfilled.
                SelectItems(Value, false);
                _updatingFromValueChanged = false;
            }

            base.OnValueChanged();
        }

        protected override bool Validate(uint? value, out ValidationError error)
        {
            if (!base.Validate(value, out error))
            {
                return false;
            }

            // check maximum value
            if (IgnoreMaxCheck == false && value!.Value > MaxValue)
            {
                error = ValidationError.GreaterThanMaxValue;
                return false;
            }

            return true;
        }

        protected override string? GetValidationErrorTextImpl(uint? value, ValidationError validationError)
        {
            if (validationError == ValidationError.GreaterThanMaxValue)
            {
                return SoftwareTexts.T_DataObjectsLocalizer_ValueGreaterThanMaximum
                    .Replace("$VALUE$", GetDisplayValue(value, _currentCultureInfo))
                    .Replace("$MINVALUE$", "0x00")
                    .Replace("$MAXVALUE$", GetDisplayValue(MaxValue, _currentCultureInfo));
            }

            // Only GreaterThanMaxValue has text here. Any other error throws.
            throw new NotImplementedException($"{validationError} not implemented");
        }

        protected override string GetDisplayValue(uint? value, CultureInfo cultureInfo)
        {
            // The culture is ignored because hex output does not depend on it.
            return Converter.HexStringConverter.ConvertToHexString(value, MaxHexDigits);
        }

        protected override DataObjectValue<uint?> CloneWithInitialPropertiesImpl()
        {
            // Builds a new instance from the same ID, converter, value list and default, so the
            // current value and selection are not copied.
            return new DataObjectValueBitstring(ID, DataObjectValueConverter, SelectableValueList.ValueList, ValueDefault);
        }

        /// <summary>
        /// Item i is linked to bit i. Items that qualify are selected or unselected from their bit.
        /// For the other items, the bit in the returned value is overwritten with the item's
        /// current state. For example, value 0b101 with item 1 selected and its rule unfulfilled
        /// returns 0b111.
        /// </summary>
        private uint? SelectItems(uint? value, bool onlyEnabled)
        {
            ushort index = 0;
            var newValue = value;
            foreach (var item in SelectableValueList.SelectableItems)
            {
                var mask = (uint)1 << index;
                if (onlyEnabled == false || (item.ValueListItem.Rule?.IsFulfilled ?? true))
                {
                    var isEnabled = (mask & value) != 0;
                    if (isEnabled)
                    {
                        item.Select();
                    }
                    else
                    {
                        item.Unselect();
                    }
                }
                else
                {
                    if (item.IsSelected)
                    {
                        newValue |= mask;
                    }
                    else
                    {
                        newValue &= ~mask;
                    }
                }

                index++;
            }

            return newValue;
        }

        /// <summary>
        /// Null gives null and an empty list gives 0. Otherwise each item's list index sets its
        /// bit, so items 0 and 2 give 0b101.
        /// </summary>
        private uint? ToValue(List<SelectableValueListItem>? selectedItems)
        {
            if (selectedItems == null)
            {
                return null;
            }

            uint value = 0;
            foreach (var item in selectedItems)
            {
                var index = SelectableValueList.SelectableItems.IndexOf(item);
                value |= (uint)1 << (ushort)index;
            }

            return value;
        }

        /// <summary>
        /// Sets the lowest MaxListCount bits. For example, 3 items give 0b111 = 7 and zero items
        /// give 0.
        /// </summary>
        private uint GetMaxValue()
        {
            uint value = 0;

            for (var i = 0; i < MaxListCount; i++)
            {
                value |= (uint)1 << i;
            }

            return value;
        }

        /// <summary>
        /// Gives the value-list items whose bits are set, in list order. The result is never null
        /// and is empty when no bit matches.
        /// </summary>
        private List<ValueListItem>? GetSelectedItems(uint? value)
        {
            var selectedItems = new List<SelectableValueListItem>();

            ushort index = 0;
            foreach (var item in SelectableValueList.SelectableItems)
            {
                var mask = (uint)1 << index;

                if ((mask & value) != 0)
                {
                    selectedItems.Add(item);
                }

                index++;
            }

            return selectedItems.Select(x=>x.ValueListItem).ToList();
        }

        /// <summary>
        /// Each flag is set only while its update path runs, and the other paths read it to avoid
        /// writing back into Value.
        /// </summary>
        private bool _updatingValueFromHexString;
        private bool _updatingValueFromSelectedItems;
        private bool _updatingFromValueChanged;
        private string? _uiValueAsHexString;

        #region Popup

        private bool _isPopupOpen;
        private ReactiveCommand<RxVoid, RxVoid>? _selectAllCmd;
        private ReactiveCommand<RxVoid, RxVoid>? _selectNoneCmd;

        #endregion Popup
    }
}
