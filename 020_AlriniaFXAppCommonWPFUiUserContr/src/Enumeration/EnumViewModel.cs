/*
 * Keeps an enumeration's list of EnumItem entries and the selected one, and converts between raw
 * identifier strings, the selected item and a ushort? Value. SelectedItem and Value set each
 * other: choosing an item stores its identifier, and assigning an identifier selects the first
 * item carrying it, throwing if none does. Parsing and selection look identifiers up in the same
 * list, so items must be added first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.Interfaces;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Enumeration
{
    public class EnumViewModel : BaseViewModel, IItemsViewModel
    {
        /// <summary>
        /// Typed as TextIdItem for IItemsViewModel, but AddItem admits only EnumItem, which lets
        /// the rest of the class cast every entry to EnumItem.
        /// </summary>
        private readonly ObservableCollection<TextIdItem> _items;
        private EnumItem _selectedItem;
        private bool _showIdentifier;
        private EnumerationType _type;
        private ushort? _value;

        public EnumViewModel(EnumerationType type = EnumerationType.Standard)
        {
            _items = new ObservableCollection<TextIdItem>();
            // The default view tracks the collection, so items added or removed later appear in
            // bound lists.
            ItemsView = CollectionViewSource.GetDefaultView(_items);

            Type = type;
        }

        /// <summary>
        /// Each item passes through AddItem, so the same checks apply; a rejected item throws after
        /// earlier ones have been added.
        /// </summary>
        public EnumViewModel(IEnumerable<EnumItem> items, EnumerationType type = EnumerationType.Standard) : this(type)
        {
            foreach (var item in items) AddItem(item);
        }

        public EnumItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (value == _selectedItem) return;

                _selectedItem = value;

                // Keeps Value in step: a selected item's identifier becomes Value, and deselecting
                // sets Value to null.
                if (SelectedItem != null)
                    Value = SelectedItem.Identifier;
                else
                    Value = null;

                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        public bool ShowIdentifier
        {
            get => _showIdentifier;
            set
            {
                if (value == _showIdentifier) return;

                _showIdentifier = value;
                RaisePropertyChanged(nameof(ShowIdentifier));
            }
        }

        public EnumerationType Type
        {
            get => _type;
            private set
            {
                if (value == _type) return;

                _type = value;
                RaisePropertyChanged(nameof(Type));
            }
        }

        public ushort? Value
        {
            get => _value;
            set
            {
                // Lifted nullable comparison: returns when both are null or hold the same number.
                if (!(value != _value)) return;

                var oldValue = _value;

                if (value != null)
                {
                    var items = _items.Cast<EnumItem>().ToList();

                    if (items.FirstOrDefault(s => s.Identifier == value) == null)
                        throw new InvalidOperationException(
                            $"No item with Identifier '{value}' found in ItemsSource.");

                    // Picks the first item with this identifier. Assigning SelectedItem re-enters
                    // this setter with the same value before _value is stored, so that inner call
                    // also stores it and raises the notifications.
                    SelectedItem = items.First(s => s.Identifier == value);
                }
                else
                {
                    SelectedItem = null;
                }


                _value = value;
                RaisePropertyChanged(nameof(Value));
                InvokeValueChanged(new ValueChangedEventArgs(oldValue.ToString(), _value.ToString()));
            }
        }

        public override void UpdateFormattedValue()
        {
            // Example: a selected item with Text "Off" and identifier 2 gives "Off (2)"; no value
            // gives "INVALID".
            if (Value == null)
                FormattedValue = "INVALID";
            else
                FormattedValue = $"{SelectedItem.Text} ({SelectedItem.Identifier})";
        }

        public ICollectionView ItemsView { get; private set; }

        public void RemoveItem(TextIdItem item)
        {
            // Removing does not change the selection, so Value may still name the removed item.
            if (!_items.Contains(item))
                throw new InvalidOperationException("Item not found in collection");

            _items.Remove(item);
        }

        public void AddItem(TextIdItem item)
        {
            var enumItem = item as EnumItem;
            if (enumItem == null)
                throw new InvalidOperationException("No EnumItem");

            if (_items.Contains(enumItem))
                throw new InvalidOperationException("Item already added to collection");

            // Duplicate identifiers are rejected except for 0 and 372, or when the new item sets
            // IgnoreDoubleIdentifier; e.g. adding a second item with identifier 5 throws unless
            // that new item has the flag.
            if (enumItem.Identifier != 0 && enumItem.Identifier != 372 && !enumItem.IgnoreDoubleIdentifier && _items.Cast<EnumItem>().Any(s => s.Identifier == enumItem.Identifier))
                throw new InvalidOperationException(
                    $"Item with identifier '{enumItem.Identifier}' already added to collection");

            _items.Add(enumItem);
        }

        public void AddItems(IEnumerable<EnumItem> items)
        {
            foreach (var item in items) AddItem(item);
        }

        public void ClearItems()
        {
            // Value and SelectedItem are left as they were.
            _items.Clear();
        }

        public sealed override string DefaultValue { get; set; }

        internal override string ValueToRawValueString()
        {
            // Invariant culture gives plain digits, e.g. identifier 12 becomes "12"; null when
            // nothing is selected.
            return SelectedItem?.Identifier.ToString(CultureInfo.InvariantCulture);
        }

        public override void ParseFromRawValue(string value)
        {
            // On failure the message lists every entry as ",TextId=Identifier" pairs; on success
            // setting SelectedItem also updates Value.
            if (!TryParseFromRawValue(value, out EnumItem result))
            {
                string all = string.Empty;
                foreach (var subItem in _items.Cast<EnumItem>())
                {
                    all += string.Format(",{0}={1}", subItem.TextId, subItem.Identifier);
                }
                throw new InvalidOperationException("No item with Identifier '" + value + "' found in ItemsSource. Identifiers: (" + all + ")");
            }

            SelectedItem = result;
        }

        public bool TryParseFromRawValue(string value, out ushort? result)
        {
            result = null;

            // Returns false, with result null, for text that does not parse as ushort or for a
            // number no item carries.
            if (!ushort.TryParse(value, out var intValue))
                return false;

            var items = _items.Cast<EnumItem>();
            var enumValue = items.FirstOrDefault(s => s.Identifier == intValue);

            if (enumValue == null)
                return false;

            result = enumValue.Identifier;
            return true;
        }

        public bool TryParseFromRawValue(string value, out EnumItem result)
        {
            result = null;

            // Parses as uint, so a number above 65535 parses but matches no ushort identifier and
            // returns false.
            if (!uint.TryParse(value, out var intValue))
                return false;

            var items = _items.Cast<EnumItem>();
            var enumValue = items.FirstOrDefault(s => s.Identifier == intValue);

            if (enumValue == null)
                return false;

            result = enumValue;
            return true;
        }

        public override bool TryParseFromRawValue(string value)
        {
            return TryParseFromRawValue(value, out ushort? _);
        }

        public override void ResetToUndefined()
        {
            // Goes through the Value setter, which also clears SelectedItem.
            Value = null;
        }

        public override bool HasValidValue
        {
            get
            {
                if (Value != null) return true;

                return false;
            }
        }

        public override string ToFormattedValue(string rawValue)
        {
            // Formats any raw string without touching the selection, e.g. "3" with an item "On" of
            // identifier 3 gives "On (3)".
            if (TryParseFromRawValue(rawValue, out EnumItem result))
                return $"{result.Text} ({result.Identifier})";

            return "INVALID";
        }

        public IEnumerable<TextIdItem> Items => _items;
    }

}
