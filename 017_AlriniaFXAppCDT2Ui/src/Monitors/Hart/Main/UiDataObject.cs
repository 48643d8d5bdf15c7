/*
 * Wraps one DataObjectRenlanix as a bindable view model for the Hart monitor. The constructor
 * picks a display data type and creates a read-only and a writable editor view model from
 * DataObjectUserControlFactory. It configures both from the kind of value: digits and range for
 * scaled values, range for floats, and localized items for enumerations. Identifier,
 * DataObjectType and DataObjectId come from an IdentifierSplit of the element's ID. Name is
 * localized through LocalizationService, and the label properties are composed from Name,
 * Identifier, Unit and the scaled range strings.
 */
#region Using Directives

using System;
using System.Globalization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Common.Service.Renlanix;
using DataTypeConverter = Alrinia.Common.Service.Renlanix.DataTypeConverter;
using Alrinia.FX.App.Common.WPF.Ui.UserControls;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitString;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.DataObject;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.Decimal;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.Enumeration;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.Float;
using GalaSoft.MvvmLight;
using DataType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.DataType;
using CommonDataType = Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.DataType;

#endregion

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Main
{
    public class UiDataObject : ViewModelBase
    {
        /// <summary>
        /// The source element, read again by the Unit, range and name properties.
        /// </summary>
        private readonly DataObjectRenlanix _dataElement;
        /// <summary>
        /// Parsed once from the element's ID and the only source of Identifier, DataObjectType and
        /// DataObjectId.
        /// </summary>
        private readonly IdentifierSplit _identifierSplit;
        private readonly bool _hasValueList;
        private string _name;
        private DataType _dataType;
        /// <summary>
        /// Chooses which editor view model the factory builds; it equals DataType after
        /// construction, and setting it later does not recreate ReadViewModel or WriteViewModel.
        /// </summary>
        private DataType _internalDataType;
        private BaseViewModel _readViewModel;
        private BaseViewModel _writeViewModel;

        public UiDataObject(DataObjectRenlanix dataElement)
        {
            _dataElement = dataElement;
            _identifierSplit = new IdentifierSplit(_dataElement.ID);
            // Invalid and bit-string element types are both shown as U32; every other type is kept
            // as is.
            DataType = _dataElement.DataType == DataType.Invalid || _dataElement.DataType.IsBitStringDataType()
                ? DataType.U32
                : _dataElement.DataType;
            InternalDataType = DataType;
            // Both editors are created from the same type, and only the read one is marked
            // read-only.
            ReadViewModel = DataObjectUserControlFactory.GetViewModel((CommonDataType)InternalDataType);
            ReadViewModel.IsReadOnly = true;
            WriteViewModel = DataObjectUserControlFactory.GetViewModel((CommonDataType)InternalDataType);

            // For scaled values, digits derived from ScaleFactor go to both editors, but the
            // bounds go only to the writer: the lower bound from ValueMin and the upper from
            // UiValueMax, cast on the assumption that the factory returned a DecimalViewModel.
            if (_dataElement.ValueAbstract is DataObjectValueScaled dataObject)
            {
                var digits = DataTypeHelper.GetDigits(dataObject.ScaleFactor);
                var valueMin = dataObject.ValueMin;
                var valueMax = dataObject.UiValueMax;
                WriteViewModel.Digits = digits;
                ReadViewModel.Digits = digits;
                ((DecimalViewModel)WriteViewModel).Minimum = (decimal)valueMin!;
                ((DecimalViewModel)WriteViewModel).Maximum = (decimal)valueMax!;
            }
            else if (_dataElement.ValueAbstract is DataObjectValueFloat dataObjectFloat)
            {
                // A missing float bound becomes 0 on the writer.
                var valueMin = dataObjectFloat.ValueMin;
                var valueMax = dataObjectFloat.ValueMax;
                ((FloatViewModel)WriteViewModel).Minimum = valueMin ?? 0;
                ((FloatViewModel)WriteViewModel).Maximum = valueMax ?? 0;
            }

            // Runs after both editors exist, because LoadTextIdItems adds items to each of them.
            if (_dataElement.ValueAbstract is DataObjectValueEnum)
                LoadTextIdItems();

            // The try statement is the body of this if, so only write-only objects get their
            // default value parsed into the writer, and a parse error is rethrown as
            // InvalidOperationException with the raw default and the ID.
            if (DataObjectType == DataObjectType.WriteOnly)
                try
                {
                    WriteViewModel.ParseFromRawValue(_dataElement.ValueAbstract.GetValueDefaultAsString());
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException(
                        "Error parsing default value '" + _dataElement.ValueAbstract.GetValueDefaultAsString()
                                                        + "' for DataObject '" + _dataElement.ID + "'", ex);
                }

            // Runs last, and assigning through the Name setter raises notifications for Name and
            // every label built from it.
            UpdateName();
        }

        public string Name
        {
            get => _name;
            set
            {
                // An unchanged value returns before any notification is raised.
                if (value == _name)
                    return;

                _name = value;

                // NameAndId, NameAndUnit, NameIdRangeUnit and NameRangeUnit are computed from
                // Name, so they are raised together with it.
                RaisePropertyChanged(() => Name);
                RaisePropertyChanged(() => NameAndId);
                RaisePropertyChanged(() => NameAndUnit);
                RaisePropertyChanged(() => NameIdRangeUnit);
                RaisePropertyChanged(() => NameRangeUnit);
            }
        }


        public DataType DataType
        {
            get => _dataType;
            private set => Set(() => DataType, ref _dataType, value);
        }

        public DataType InternalDataType
        {
            get => _internalDataType;
            set => Set(() => InternalDataType, ref _internalDataType, value);
        }


        /// <summary>
        /// Looks up the description for the displayed DataType, so invalid or bit-string elements
        /// show the U32 description.
        /// </summary>
        public string DataTypeString => DataTypeConverter.DataTypeExtensionsRepository.GetExtension((CommonDataType)DataType)
            .Description;

        /// <summary>
        /// Null for anything that is not a scaled value, and NameAndUnit then falls back to Name
        /// alone.
        /// </summary>
        public string? Unit => (_dataElement.ValueAbstract as DataObjectValueScaled)?.UnitString;

        /// <summary>
        /// Both range strings read ValueMin and ValueMax of a scaled value and are null for any
        /// other value kind.
        /// </summary>
        public string MinValueString => (_dataElement.ValueAbstract as DataObjectValueScaled)?.ValueMin.ToString();

        public string MaxValueString => (_dataElement.ValueAbstract as DataObjectValueScaled)?.ValueMax.ToString();

        public string NameAndId => Name + " [" + Identifier + "]";

        public string NameAndUnit =>
            !string.IsNullOrEmpty(Unit)
                ? Name + " [" + Unit + "]"
                : Name;

        /// <summary>
        /// Example: name "N", identifier "I", range 0 to 10 with unit "bar" gives "N [I] [0 - 10
        /// bar]"; non-numeric types get NameAndId instead.
        /// </summary>
        public string NameIdRangeUnit => (!DataTypeHelper.IsNumericalMinMaxDataType(DataType))
            ? NameAndId
            : Name + " [" + Identifier + "] [" + MinValueString + " - " + MaxValueString + " " + Unit + "]";

        public string NameRangeUnit => !DataTypeHelper.IsNumericalMinMaxDataType(DataType)
            ? NameAndUnit
            : Name + " [" + MinValueString + " - " + MaxValueString + " " + Unit + "]";

        public DataObjectType DataObjectType => _identifierSplit.DataObjectType;

        public string Identifier => _identifierSplit.Identifier;

        public ushort DataObjectId => _identifierSplit.DataObjectId;

        public BaseViewModel ReadViewModel
        {
            get => _readViewModel;
            set => Set(() => ReadViewModel, ref _readViewModel, value);
        }

        public BaseViewModel WriteViewModel
        {
            get => _writeViewModel;
            set => Set(() => WriteViewModel, ref _writeViewModel, value);
        }
        
        /// <summary>
        /// For FLOAT, the raw text is parsed with the invariant culture and multiplied by the
        /// factor; results beyond decimal's range are clamped to decimal.MinValue or MaxValue,
        /// because Convert.ToDecimal would throw. Other types parse with NumberStyles.Any in the
        /// current culture. Example: "12" with factor 0.1f gives 12 * 0.1 = 1.2.
        /// </summary>
        public decimal ConvertToDecimalValue(DataTypeRenlanix dataType, float scalFactor, string rawValue)
        {
            if (dataType == DataTypeRenlanix.FLOAT)
            {
                var test = float.Parse(rawValue, CultureInfo.InvariantCulture) * scalFactor;
                // Bounds are compared in float, and the product is computed a second time for the
                // return.
                if (test < (float)decimal.MinValue) return decimal.MinValue;

                if (test > (float)decimal.MaxValue) return decimal.MaxValue;

                return Convert.ToDecimal(float.Parse(rawValue, CultureInfo.InvariantCulture) * scalFactor);
            }

            return Convert.ToDecimal(
                decimal.Parse(rawValue, NumberStyles.Any) * Convert.ToDecimal(scalFactor));
        }

        /// <summary>
        /// Each list item's text is localized by its ID with its Name as the last argument. For
        /// non-bit-string types, one EnumItem instance is shared by both editors, while bit-string
        /// items are created separately per editor with a position counting up from 0.
        /// </summary>
        private void LoadTextIdItems()
        {
            if (_dataElement.ValueAbstract is not DataObjectValueEnum valueEnum)
                return;

            var list = valueEnum.SelectableValueList.SelectableItems;
            var pos = 0;
            foreach (var item in list)
            {
                var id = item.ValueListItem.ID;
                var text = LocalizationService.Instance.GetDataObjectText(id,
                    TextType.GenericText,
                    AlternativeTextType.None,
                    item.ValueListItem.Name);
                // Always false, so no item is marked as the default.
                var default_ = false;
                if (!DataTypeHelper.IsBitStringDataType(DataType))
                {
                    var enumItem = new EnumItem(item.ValueListItem.Value, text, default_)
                    {
                        TextId = id
                    };

                    ((EnumViewModel)ReadViewModel).AddItem(enumItem);
                    ((EnumViewModel)WriteViewModel).AddItem(enumItem);
                }
                else
                {
                    var bitItemRead = new BitStringItem(pos, text, item.ValueListItem.Value)
                    {
                        TextId = id
                    };
                    ((BitStringViewModel)ReadViewModel).AddItem(bitItemRead);
                    var bitItemWrite = new BitStringItem(pos, text, item.ValueListItem.Value)
                    {
                        TextId = id
                    };
                    ((BitStringViewModel)WriteViewModel).AddItem(bitItemWrite);

                    pos++;
                }
            }
        }

        /// <summary>
        /// Re-localizes Name, and the value list items when _hasValueList is set.
        /// </summary>
        private void TextProviderOnLangIdChanged(object? sender, EventArgs eventArgs)
        {
            UpdateName();
            if (_hasValueList)
                UpdateValueListItemNames();
        }

        private void UpdateValueListItemNames()
        {
            if (_dataElement.ValueAbstract is DataObjectValueEnum)
            {
                // Only the read editor's items are updated, because for enumerations the writer
                // holds the same EnumItem instances; each current text is passed as the last
                // argument.
                foreach (var item in (ReadViewModel as EnumViewModel)!.Items)
                    item.Text = LocalizationService.Instance.GetDataObjectText(item.TextId,
                        TextType.GenericText,
                        AlternativeTextType.None,
                        item.Text);
            }
            else if (DataTypeHelper.IsBitStringDataType(DataType))
            {
                // Bit-string items are separate objects in each editor, so both lists are
                // re-localized.
                foreach (var item in (ReadViewModel as BitStringViewModel)!.Items)
                    item.Text = LocalizationService.Instance.GetDataObjectText(item.TextId,
                        TextType.GenericText,
                        AlternativeTextType.None,
                        item.Text);
                foreach (var item in (WriteViewModel as BitStringViewModel)!.Items)
                    item.Text = LocalizationService.Instance.GetDataObjectText(item.TextId,
                        TextType.GenericText,
                        AlternativeTextType.None,
                        item.Text);
            }
        }

        private void UpdateName()
        {
            // Assigning through the property means notifications fire only when the localized text
            // actually changes.
            Name = LocalizationService.Instance.GetDataObjectText(_dataElement.ID, TextType.GenericText,
                AlternativeTextType.None, _dataElement.Name);
        }
    }
}
