/*
 * Keeps an enum value, the selected list item and each item's IsSelected flag in step, and checks
 * that the value maps to an item whose rule is met. A change of the value reaches OnValueChanged,
 * which moves the selection to the matching item. A change to an item's selection writes UiValue
 * from the first selected item. The two flags record which of these paths is running, so that
 * neither path writes back into the other. SelectedValueObs re-emits each new selection, and the
 * current item's rule stream triggers UpdateIsValid.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using MoreLinq;
using ReactiveUI;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public sealed class DataObjectValueEnum : DataObjectValueList
    {
        #region Properties

        /// <summary>
        /// Set only while an item's selection change is being copied into UiValue. It tells
        /// OnValueChanged to leave the items' selection as it is.
        /// </summary>
        private bool _updatingUiValueFromSelecting;
        /// <summary>
        /// Set while OnValueChanged pushes UiValue into the selection. It stops the IsSelected
        /// handlers and the SelectedValue setter from writing UiValue back.
        /// </summary>
        private bool _updatingSelectedFromUiValue;

        private SelectableValueListItem _selectedValue;
        public SelectableValueListItem SelectedValue
        {
            get => _selectedValue;
            set
            {
                // Reassigning the same item does nothing, so the rule subscription is kept and
                // SelectedValueObs does not emit again.
                if (ReferenceEquals(value, _selectedValue)) return;

                // The previous item's rule subscription is dropped first, so only the current
                // item's rule calls UpdateIsValid.
                _ruleDisposable?.Dispose();
                this.RaiseAndSetIfChanged(ref _selectedValue, value);
                SelectedValueObs.GetSubject().OnNext(value);

                // This is skipped during OnValueChanged, where UiValue is already the source of
                // the change.
                if (!_updatingSelectedFromUiValue)
                {
                    //UI Value {Set}; "uint? ValueList.SelectableItems.SelectableValue.SelectedValue(dataObjectValueEnum.SelectedValue)
                    UiValue = value?.ValueListItem.Value == null ? null : value.ValueListItem.Value;
                }

                // A null item, or an item without a rule, gets no subscription. Validity then
                // follows only from Validate.
                if (value?.ValueListItem.Rule != null)
                    _ruleDisposable = value.ValueListItem.Rule.IsFulfilledObs.GetSubject().Subscribe(_ =>
                    {
                        //Update IsValid; "RuleState.IsFulfilled (ValueList.SelectableItems.SelectableValue.SelectedValue(dataObjectValueEnum.SelectedValue).Rule) == true"
                        UpdateIsValid();
                    }).DisposeWith(CompositeDisposable);
            }
        }

        /// <summary>
        /// True for any value other than 0.
        /// </summary>
        public bool ValueBool => Value != 0;

        public BehaviorSubjectEx<SelectableValueListItem> SelectedValueObs { get; } = new BehaviorSubjectEx<SelectableValueListItem>(null);

        #endregion

        public DataObjectValueEnum(string id, IDataObjectValueConverter<uint?> dataObjectValueConverter, ValueList valueList, uint? valueDefault = null) : base(id, dataObjectValueConverter, valueList, valueDefault)
        {
            _defaultValueListItem = GetItemDefault();

            // Skip(1) drops the first emission of each item's IsSelected stream, so only later
            // selection changes write UiValue.
            SelectableValueList.SelectableItems.ForEach(x => x.IsSelectedObs.GetSubject().Skip(1).Subscribe(_ =>
            {
                if (_updatingSelectedFromUiValue) return;

                // If no item is selected, UiValue becomes null. If several are selected, the first
                // one in list order wins.
                _updatingUiValueFromSelecting = true;
                //UI Value {Set}; "uint? ValueList.SelectableItems.SelectableValue(ValueList.SelectableItems.SelectableValue(?,IsSelected=False)).*.SelectedValue(dataObjectValueEnum.SelectedValue)
                UiValue = SelectableValueList.SelectableItems.FirstOrDefault(y => y.IsSelected)?.ValueListItem.Value == null
                    ? null
                    : (uint)(SelectableValueList.SelectableItems.FirstOrDefault(y => y.IsSelected)?.ValueListItem.Value);
                _updatingUiValueFromSelecting = false;
            }).DisposeWith(CompositeDisposable));
        }

        #region Public Methods

        /// <summary>
        /// Returns the first item whose Value equals the given number. It returns null for null
        /// input or when no item matches, for example 3 when no item holds 3.
        /// </summary>
        public SelectableValueListItem GetItem(long? value)
        {
            if (value == null)
                return null;

            return SelectableValueList.SelectableItems.FirstOrDefault(x => x.ValueListItem.Value == value.GetValueOrDefault());
        }

        public SelectableValueListItem GetItemDefault()
        {
            return GetItem(ValueDefault != null ? (long)ValueDefault : null);
        }

        /// <summary>
        /// Without the numeric part, this shows only the item name. An unknown value falls back to
        /// its number, for example 7 gives "7", and null gives an empty string.
        /// </summary>
        public string GetDisplayValue(uint? value, bool includeNumericValue, CultureInfo cultureInfo)
        {
            if (includeNumericValue)
                return GetDisplayValue(value, cultureInfo);

            return GetItem(value != null ? (long)value : null)?.ValueListItem.GetDisplayName(cultureInfo) ?? value.ToString();
        }

        #endregion

        #region Protected Methods

        protected override void OnValueChanged()
        {
            // When the change came from an item being selected, the items' selection is already
            // right and is left as it is; only SelectedValue follows.
            if (!_updatingUiValueFromSelecting)
            {
                _updatingSelectedFromUiValue = true;
                // Every item is unselected first, so at most the matching item ends up selected.
                // The flag set just above keeps their IsSelected handlers quiet.
                SelectableValueList.SelectableItems.ForEach(x => x.Unselect());
                SelectedValue = GetItem(UiValue != null ? (long)UiValue : null);
                SelectedValue?.Select();
                _updatingSelectedFromUiValue = false;
            }
            else
            {
                // The flag stays set here only so the SelectedValue setter does not reassign
                // UiValue.
                _updatingSelectedFromUiValue = true;
                SelectedValue = GetItem(UiValue != null ? (long)UiValue : null);
                _updatingSelectedFromUiValue = false;
            }

            //Call base method at very last, because data valid logic is to be run after all internal stuff is finished!
            base.OnValueChanged();
        }

        /// <summary>
        /// Base checks run first. Null, or a number with no item, fails as having no suitable
        /// element. A missing rule passes; only a rule reporting false fails.
        /// </summary>
        protected override bool Validate(uint? value, out ValidationError error)
        {
            if (!base.Validate(value, out error))
                return false;

            var dataObjectValueEnumItem = GetItem(value != null ? (long)value : null);

            if (dataObjectValueEnumItem == null)
            {
                error = ValidationError.SelectionInvalidNoSuitableElementInValueList;
                return false;
            }

            if (dataObjectValueEnumItem.ValueListItem.Rule?.IsFulfilled == false)
            {
                error = ValidationError.RuleNotFulfilled;
                return false;
            }

            return true;
        }

        protected override string GetDisplayValue(uint? value, CultureInfo cultureInfo)
        {
            // Uses the name-with-value form and falls back to the plain number when no item
            // matches.
            return GetItem(value != null ? (long)value : null)?.ValueListItem.GetDisplayNameWithValue(cultureInfo) ?? value.ToString();
        }

        protected override DataObjectValue<uint?> CloneWithInitialPropertiesImpl()
        {
            // Builds a fresh instance from the same id, converter, value list and default. The
            // current value and the current selection are not carried over.
            return new DataObjectValueEnum(ID, DataObjectValueConverter, SelectableValueList.ValueList, ValueDefault);
        }

        #endregion

        private readonly SelectableValueListItem _defaultValueListItem;
        private IDisposable _ruleDisposable;
    }
}
