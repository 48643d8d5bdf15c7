/*
 * Abstract view model for a bit string of Length bits. It keeps a nullable Value, a collection of
 * BitStringItem checkboxes and a "0x" hex string in step. Changes come from three places: item
 * CheckedChanged events (SetValueFromBitSelection), the HexString setter (normalise, then parse)
 * and direct Value writes. All of them end in the Value setter, which calls
 * UpdateValueRepresentations to write state back onto the items and HexString before it raises
 * PropertyChanged and ValueChanged. Collection changes are checked for item count and unique
 * Position, and the default, uncheck-all and check-all commands are available only while the view
 * model is not read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.Interfaces;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitString
{
    public abstract class BitStringViewModel : BaseViewModel, IItemsViewModel
    {
        private readonly int _length;
        /// <summary>
        /// One hex digit per started group of four bits, e.g. Length 8 gives 2 and Length 12 gives
        /// 3.
        /// </summary>
        protected readonly int HexStringLength;
        private readonly System.Collections.ObjectModel.ObservableCollection<TextIdItem> _items;

        private string _hexString;
        private string _hexMask;
        private ulong? _value;
        private bool _showResetToDefaultButton;
        private string _defaultValue;

        private bool _hasItems;

        private EnumerationType _type;

        public int Length
        {
            get { return _length; }
        }

        protected BitStringViewModel(int length, EnumerationType type = EnumerationType.Standard)
        {
            _length = length;
            HexStringLength = (int)Math.Ceiling((decimal)_length / 4);
            // Zero in hex form of full width, e.g. Length 8 gives "0x00"; DefaultValue is sealed,
            // so this call in the constructor reaches the setter below.
            DefaultValue = "0x".PadRight(HexStringLength + 2, '0');
            Type = type;

            SetHexMask();

            _items = new System.Collections.ObjectModel.ObservableCollection<TextIdItem>();
            // Subscribed before any item is added, so every change to the collection passes the
            // count and position checks.
            _items.CollectionChanged += ItemsOnCollectionChanged;
            ItemsView = CollectionViewSource.GetDefaultView(_items);

            // keepTargetAlive is false, and each command can run only while IsReadOnly is false.
            SetDefaultCommand = new RelayCommand(SetDefault, () => this.IsReadOnly == false, false);
            UncheckAllCommand = new RelayCommand(UncheckAll, () => this.IsReadOnly == false, false);
            CheckAllCommand = new RelayCommand(CheckAll, () => this.IsReadOnly == false, false);
        }

        /// <summary>
        /// Subclasses decide which value counts as all checked; the base class only wires it to
        /// CheckAllCommand.
        /// </summary>
        protected abstract void CheckAll(); 

        public RelayCommand UncheckAllCommand { get; private set; }

        public override void ResetToUndefined()
        {
            // Goes through the Value setter, which sets every item's IsChecked to null and
            // HexString to null.
            Value = null;
        }

        public override bool HasValidValue => Value != null;

        protected BitStringViewModel(int length, IList<BitStringItem> items, EnumerationType type = EnumerationType.Standard) : this(length, type)
        {
            // Every bit needs its item; e.g. Length 8 with seven items throws before any item is
            // added.
            if (items.Count() != length)
            {
                throw new InvalidOperationException("Invalid Items Count");
            }

            foreach (var item in items)
            {
                AddItem(item);
            }

            // Value is still null here, so this leaves all items undefined and HexString null.
            UpdateValueRepresentations();
        }

        public RelayCommand SetDefaultCommand { get; private set; }
        public RelayCommand CheckAllCommand { get; private set; }

        private void UncheckAll()
        {
            // Zero passes through UpdateValueRepresentations like any other value, so items that
            // are neither disabled nor read-only become unchecked.
            Value = 0;
        }

        private void SetDefault()
        {
            ResetToDefault();
        }

        /// <summary>
        /// DefaultValue is held in hex form ("0x000..."), so it is applied through HexString.
        /// </summary>
        private void ResetToDefault()
        {
            HexString = DefaultValue;
        }

        private void SetHexMask()
        {
            // Optional "0x" followed by exactly HexStringLength hex digits, e.g. Length 12 gives
            // "(0x)?[A-Fa-f0-9]{3}".
            this.HexMask = @"(0x)?[A-Fa-f0-9]{" + HexStringLength.ToString(CultureInfo.InvariantCulture) + "}";
        }

        private void ItemsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // ObservableCollection raises this after the change is made, so a throw here reaches
            // the caller of Add but does not undo the change.
            if (_items.Count > _length)
            {
                throw new InvalidOperationException("Collection contains more items than allowed");
            }

            // Two items with the same Position are rejected even when they are different objects.
            if (_items.Cast<BitStringItem>().GroupBy(s => s.Position).Any(s => s.Count() > 1))
            {
                throw new InvalidOperationException("Collection contains multiple items with same position");
            }

            HasItems = _items.Any();
        }

        public List<BitStringItem> GetItems()
        {
            // A new list each call; changing it does not change the collection.
            return _items.Cast<BitStringItem>().ToList();
        }

        public void RemoveItem(TextIdItem item)
        {
            var bitStringItem = item as BitStringItem;
            if (bitStringItem == null)
            {
                throw new InvalidOperationException("No BitStringItem");
            }

            if (_items.Contains(bitStringItem) == false)
            {
                throw new InvalidOperationException("Item not found in collection");
            }

            // Unsubscribed before removal so the removed item no longer feeds into Value.
            bitStringItem.CheckedChanged -= ItemOnCheckedChanged;
            _items.Remove(bitStringItem);
        }

        public void AddItem(TextIdItem item)
        {
            var bitStringItem = item as BitStringItem;
            if (bitStringItem == null)
            {
                throw new InvalidOperationException("No BitStringItem");
            }

            if (_items.Contains(bitStringItem))
            {
                throw new InvalidOperationException("Item already added to collection");
            }

            // AddItem rejects a duplicate Position up front, before the collection handler would
            // throw after the fact.
            if (_items.Cast<BitStringItem>().Any(s => s.Position == bitStringItem.Position))
            {
                throw new InvalidOperationException(string.Format("Item with position '{0}' already added to collection", bitStringItem.Position));
            }

            // ProcData bit strings need an Identifier on every item; Standard ones do not.
            if (Type == EnumerationType.ProcData)
            {
                if (bitStringItem.Identifier == null)
                {
                    throw new InvalidOperationException("Procdata-BitString: Identifier not set.");
                }
            }

            bitStringItem.CheckedChanged += ItemOnCheckedChanged;
            _items.Add(bitStringItem);
        }

        public void AddItems(IEnumerable<BitStringItem> items)
        {
            foreach (var item in items)
            {
                AddItem(item);
            }
        }

        public void ClearItems()
        {
            // Handlers are detached before the Clear; a non-BitStringItem throws while the
            // collection is still intact.
            foreach (var item in _items)
            {
                var bitStringItem = item as BitStringItem;
                if (bitStringItem == null)
                {
                    throw new InvalidOperationException("No BitStringItem");
                }
                bitStringItem.CheckedChanged -= ItemOnCheckedChanged;
            }

            _items.Clear();
        }

        private void ItemOnCheckedChanged(object sender, EventArgs eventArgs)
        {
            SetValueFromBitSelection();
        }

        private void SetValueFromBitSelection()
        {
            ulong sumValue = 0;
            // Items with IsChecked null count as unchecked, so when every item is undefined the
            // result is 0, not null.
            foreach (var item in _items.Cast<BitStringItem>().Where(s => s.IsChecked != null && s.IsChecked.Value))
            {
                sumValue += item.FlagValue;
            }

            Value = sumValue;
        }

        private void SetValueFromHexString(string hexString)
        {
            // Null turns the whole representation undefined through the Value setter.
            if (hexString == null)
            {
                Value = null;
                return;
            }

            if (hexString.StartsWith("0x"))
                hexString = hexString.Substring(2);

           // Parses base 16; a non-hex string makes Convert throw, and because the HexString
           // setter stored _hexString first, the string keeps the new text while Value is
           // unchanged.
           Value = Convert.ToUInt64(hexString, 16);
        }

        private void UpdateValueRepresentations()
        {
            // Handlers are detached around each write so that setting IsChecked does not call back
            // into SetValueFromBitSelection.
            if (Value == null)
            {
                foreach (var bitStringItem in _items.Cast<BitStringItem>())
                {
                    bitStringItem.CheckedChanged -= ItemOnCheckedChanged;
                    bitStringItem.IsChecked = null;
                    bitStringItem.CheckedChanged += ItemOnCheckedChanged;
                }
                // Update only Hex-String
                this.HexString = null;
                return;
            }

            // Items are matched to bits by their order in the collection, not by Position; when
            // there are fewer items than bits, the extra bits are skipped.
            var boolItems = Value.Value.ToBooleanArray(_length).ToList();

            for (int i = 0; i < boolItems.Count; i++)
            {
                var boolItem = boolItems[i];
                var bitItem = _items.ElementAtOrDefault(i) as BitStringItem;
                if (bitItem != null)
                {
                    bitItem.CheckedChanged -= ItemOnCheckedChanged;

                    // Disabled items are forced unchecked whatever the bit says, and read-only
                    // items keep their current state.
                    if (bitItem.Disabled)
                    {
                        bitItem.IsChecked = false;
                    }
                    else if (bitItem.ReadOnly == false)
                    {
                        bitItem.IsChecked = boolItem;
                    }

                    bitItem.CheckedChanged += ItemOnCheckedChanged;
                }
            }

            // The hex string is built from the checked items' FlagValue, not from Value, so a bit
            // whose item is disabled does not appear in HexString.
            ulong sumIsCheckedValue = 0;
            foreach (var item in _items.Cast<BitStringItem>().Where(s => s.IsChecked != null && s.IsChecked.Value))
            {
                sumIsCheckedValue += item.FlagValue;
            }

            // Assigning HexString parses it back into Value; when that equals the current Value,
            // the Value setter returns at once.
            this.HexString = "0x" + sumIsCheckedValue.ToString("X" + HexStringLength.ToString(CultureInfo.InvariantCulture));
        }

        public IEnumerable<TextIdItem> Items
        {
            get { return _items; }
        }

        public ICollectionView ItemsView { get; private set; }

        public string HexString
        {
            get { return _hexString; }
            set
            {
                // Normalisation runs only for a changed value: empty becomes DefaultValue, the
                // text is upper-cased and the prefix is restored, e.g. "ab" and "0xab" both become
                // "0xAB".
                if (value == _hexString) return;
                if (value != null)
                {
                    if (value == string.Empty)
                    {
                        value = DefaultValue;
                    }
                    value = value.ToUpper();
                    value = value.Replace('X', 'x');
                    if(value.StartsWith("0x") == false)
                    {
                        value = "0x" + value;
                    }
                }
                _hexString = value;
  
                // Parsing runs before PropertyChanged, so when this raises, the value is already
                // reflected in Value.
                SetValueFromHexString(_hexString);
                RaisePropertyChanged();
            }
        }

        public string HexMask
        {
            get { return _hexMask; }
            private set
            {
                if (value == _hexMask) return;

                _hexMask = value;
                RaisePropertyChanged();
            }
        }

        public ulong? Value
        {
            get { return _value; }
            set
            {
                if (value == _value) return;
                var oldValue = _value;

                _value = value;

                // The items and the hex string are updated before any notification, so listeners
                // see all representations consistent.
                UpdateValueRepresentations();

                RaisePropertyChanged("Value");

                // Old and new values go out as strings; a null value gives an empty string.
                InvokeValueChanged(new ValueChangedEventArgs(oldValue.ToString(), _value.ToString()));
            }
        }

        public bool ShowResetToDefaultButton
        {
            get { return _showResetToDefaultButton; }
            set
            {
                if (value == _showResetToDefaultButton) return;
                _showResetToDefaultButton = value;
                RaisePropertyChanged();
            }
        }

        public sealed override string DefaultValue
        {
            get { return _defaultValue; }
            set
            {
                if (value == _defaultValue) return;
                _defaultValue = value;
                RaisePropertyChanged();
            }
        }

        public bool HasItems
        {
            get { return _hasItems; }
            set
            {
                if (value == _hasItems) return;
                _hasItems = value;
                RaisePropertyChanged();
            }
        }

        internal override string ValueToRawValueString()
        {
            // Decimal text of the value; empty when Value is null.
            return this.Value.ToString();
        }

        public EnumerationType Type
        {
            get { return _type; }
            private set
            {
                if (value == _type) return;
                _type = value;
                RaisePropertyChanged();
            }
        }

        public override void UpdateFormattedValue()
        {
            // No Value
            if (Value == null)
            {
                // Null shows as the literal "INVALID"; otherwise the text is upper-case hex padded
                // to HexStringLength, e.g. Length 8 and Value 10 give "0x0A".
                FormattedValue = "INVALID";
                return;
            }

            FormattedValue = "0x" + Value.Value.ToString("X" + HexStringLength.ToString(CultureInfo.InvariantCulture));
        }
    }
}
