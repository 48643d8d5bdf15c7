/*
 * Holds a 32-bit error code as a nullable uint and keeps it in step with editable parts: an error
 * class, a sub-type used only by the DataObject and System classes, and a 16-bit identifier. Each
 * part's setter calls UpdateValue, which packs the parts into Value. Setting Value validates it
 * and calls UpdateValueRepresentations, which unpacks it back into the parts. The shared
 * _isUnpackingValue flag stops the two directions from feeding each other mid-update. The
 * raw-string overrides parse and print the same layout, and ToFormattedValue decodes a raw string
 * without touching the view model's state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using GalaSoft.MvvmLight;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Ewc
{
    public class EwcViewModel : BaseViewModel
    {
        #region Fields
        /// <summary>
        /// Packed code; it is assigned only in the Value setter, after IsValidValue has accepted
        /// it, or set to null.
        /// </summary>
        private uint? _value;

        /// <summary>
        /// Nullable so that "no identifier" can be told apart from 0; the setter keeps non-null
        /// values within 0..65535.
        /// </summary>
        private int? _identifierValue;
        private ushort _identifierMinimum;
        private ushort _identifierMaximum;

        private DataObjectType? _selectedDataObjectType;
        private SystemErrorType? _selectedSystemErrorType;
        private ErrorClass? _selectedErrorClass;

        private readonly List<DataObjectType> _dataObjectTypes;
        private readonly List<SystemErrorType> _systemErrorTypes;
        private readonly List<ErrorClass> _errorClasses;
        private bool _showButtonSpinner;
        /// <summary>
        /// True only while UpdateValueRepresentations is writing the part properties, so their
        /// setters do not repack a half-updated state.
        /// </summary>
        private bool _isUnpackingValue;
        #endregion

        #region Ctors
        public EwcViewModel()
            : base()
        {
            DefaultValue = "0";

            // These three lists hold 4, 6 and 6 entries, and IsValidValue's upper bounds 3, 5 and
            // 5 for the sub-type and class fields are one less than those counts.
            _dataObjectTypes = new List<DataObjectType>
                                   {
                                       DataObjectType.Undefined,
                                       DataObjectType.Attribute,
                                       DataObjectType.Interface,
                                       DataObjectType.Command
                                   };
            _systemErrorTypes = new List<SystemErrorType>()
                                    {
                                        SystemErrorType.Undefined,
                                        SystemErrorType.System,
                                        SystemErrorType.FileSystem,
                                        SystemErrorType.GraphicsLibrary,
                                        SystemErrorType.RuntimeEnvironment,
                                        SystemErrorType.FieldbusStack
                                    };
            _errorClasses = new List<ErrorClass>
                                {
                                    ErrorClass.Undefined,
                                    ErrorClass.DataObject,                         
                                    ErrorClass.Module,                         
                                    ErrorClass.File,
                                    ErrorClass.Rule,
                                    ErrorClass.System
                                };

            // Fixed here to the full ushort range, the same range the IdentifierValue setter
            // enforces.
            IdentifierMinimum = ushort.MinValue;
            IdentifierMaximum = ushort.MaxValue;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Unpacks Value into the part properties. Positions 16–23 of the 32-entry bit array hold
        /// the class, 24–31 the sub-type and 0–15 the identifier. The sub-type selector that does
        /// not match the class keeps whatever it held before.
        /// </summary>
        private void UpdateValueRepresentations()
        {
            // Each Selected* setter calls UpdateValue, which skips repacking while unpacking is
            // still in progress.
            _isUnpackingValue = true;
            // A null Value clears the identifier and sets the selectors to Undefined rather than
            // null, so the editor still shows a choice.
            if (!Value.HasValue) // reset all to undefined/null
            {
                SelectedErrorClass = ErrorClass.Undefined;
                SelectedDataObjectType = DataObjectType.Undefined;
                SelectedSystemErrorType = SystemErrorType.Undefined;
                IdentifierValue = null;
                _isUnpackingValue = false;
                return;
            }

            // The positions follow the order of ToBooleanArray's output, and UpdateValue and
            // IsValidValue use the same slices.
            bool[] valueArray = Value.Value.ToBooleanArray(32);

            List<bool> valueList = valueArray.ToList();

            // slice correct bit ranges
            uint errorClass = valueList.GetRange(16, 8).ToUInt32Value();

            SelectedErrorClass = (ErrorClass)(int)errorClass;

            if (SelectedErrorClass == ErrorClass.DataObject)
            {
                uint dataObjectType = valueList.GetRange(24, 8).ToUInt32Value();
                SelectedDataObjectType = (DataObjectType)(int)dataObjectType;
            }
            else if (SelectedErrorClass == ErrorClass.System)
            {
                uint systemErrorType = valueList.GetRange(24, 8).ToUInt32Value();
                SelectedSystemErrorType = (SystemErrorType)(int)systemErrorType;
            }

            // Read last, after the class and sub-type, so all part setters run while the guard
            // flag is still true.
            ushort identifierValue = valueList.GetRange(0, 16).ToUInt16Value();
            IdentifierValue = identifierValue;
            _isUnpackingValue = false;
        }

        /// <summary>
        /// Packs the current parts into Value. It does nothing while unpacking is in progress, and
        /// sets Value to null when a required part is missing.
        /// </summary>
        private void UpdateValue()
        {
            if (_isUnpackingValue)
            {
                return;
            }

            // Packing requires a class, an identifier and the sub-type selection that the class
            // uses; otherwise Value becomes null.
            if (SelectedErrorClass == null || IdentifierValue == null
                || (SelectedErrorClass == ErrorClass.DataObject && SelectedDataObjectType == null)
                || (SelectedErrorClass == ErrorClass.System && SelectedSystemErrorType == null))
            {
                Value = null;
                return;
            }

            // For classes other than DataObject and System, positions 24–31 stay false, and
            // IsValidValue requires exactly that for those classes.
            bool[] valueArray = new bool[32]; // initializes to all false;

            bool[] bitsErrorClass = Convert.ToUInt16(SelectedErrorClass.Value).ToBooleanArray(8);
            for (int i = 0; i < bitsErrorClass.Length; i++)
            {
                valueArray[i + 16] = bitsErrorClass[i];
            }

            if (SelectedErrorClass == ErrorClass.DataObject)
            {
                bool[] bitsDataObjectType = Convert.ToUInt16(SelectedDataObjectType.Value).ToBooleanArray(8);
                for (int i = 0; i < bitsDataObjectType.Length; i++)
                {
                    valueArray[i + 24] = bitsDataObjectType[i];
                }
            }
            else if (SelectedErrorClass == ErrorClass.System)
            {
                bool[] bitsSystemErrorType = Convert.ToUInt16(SelectedSystemErrorType.Value).ToBooleanArray(8);
                for (int i = 0; i < bitsSystemErrorType.Length; i++)
                {
                    valueArray[i + 24] = bitsSystemErrorType[i];
                }
            }

            bool[] bitsIdentifierValue = IdentifierValue.Value.ToBooleanArray(16);
            for (int i = 0; i < bitsIdentifierValue.Length; i++)
            {
                valueArray[i] = bitsIdentifierValue[i];
            }

            // Assigning Value runs UpdateValueRepresentations, which writes back the same parts.
            // Their setters return early on equal values, so this does not recurse.
            Value = valueArray.ToUInt32Value();
        }

        /// <summary>
        /// Checks only the class and sub-type fields, because any identifier in 0..65535 is
        /// accepted. Example: a class field of 6 fails at once. A class other than DataObject or
        /// System with a non-zero sub-type field also fails.
        /// </summary>
        public bool IsValidValue(uint value)
        {
            List<bool> valueList = value.ToBooleanArray(32).ToList();

            uint errorClass = valueList.GetRange(16, 8).ToUInt32Value();
            if (errorClass > 5)
            {
                return false;
            }

            // The enum values are cast to uint here so they can be compared with the raw slice.
            if (errorClass == (uint)ErrorClass.DataObject)
            {
                uint dataObjectType = valueList.GetRange(24, 8).ToUInt32Value();
                if (dataObjectType > 3)
                {
                    return false;
                }
            }
            else if (errorClass == (uint)ErrorClass.System)
            {
                uint systemErrorType = valueList.GetRange(24, 8).ToUInt32Value();
                if (systemErrorType > 5)
                {
                    return false;
                }
            }
            else // not defined
            {
                // For these classes the sub-type field must be zero, the same layout UpdateValue
                // produces.
                uint systemErrorType = valueList.GetRange(24, 8).ToUInt32Value();
                if (systemErrorType > 0)
                {
                    return false;
                }
            }   

            // ok nothing wrong found, so the string is valid. 
            return true;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Validating setter: an invalid number throws before _value changes. A valid one is
        /// stored, unpacked into the parts, then announced through PropertyChanged and
        /// ValueChanged.
        /// </summary>
        public uint? Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Returning early on an equal value stops the repack and unpack cycle between
                // Value and the part setters.
                if (value == _value)
                {
                    return;
                }

                uint? oldVal = _value;

                if (value.HasValue && !IsValidValue(value.Value))
                {
                    throw new InvalidOperationException("Invalid Value");
                }

                _value = value;

                // Unpacking runs before the change notifications, so listeners already see updated
                // part properties.
                UpdateValueRepresentations();

                RaisePropertyChanged("Value");
                // A null value turns into an empty string in these event arguments.
                InvokeValueChanged(new ValueChangedEventArgs(oldVal.ToString(), _value.ToString()));
            }
        }
        /// <summary>
        /// Builds the display text from the part properties. Example: class DataObject, sub-type
        /// Attribute and identifier 42 give "ErrCls: DataObject | DoType: Attribute | IdVal: 42".
        /// Classes without a sub-type leave out the middle segment.
        /// </summary>
        public override void UpdateFormattedValue()
        {
            if (!Value.HasValue)
            {
                FormattedValue = "INVALID";
                return;
            }

            string formattedIdentifier = "IdVal:";
            if (IdentifierValue.HasValue)
            {
                formattedIdentifier = string.Format("{0} {1}", formattedIdentifier, IdentifierValue.Value);
            }
            else
            {
                formattedIdentifier += " INV";
            }

            string formattedAdditionalInfo = string.Empty;

            if (SelectedErrorClass != null)
            {
                if (SelectedErrorClass == ErrorClass.DataObject)
                {
                    formattedAdditionalInfo = SelectedDataObjectType.HasValue ? string.Format("DoType: {0} | ", SelectedDataObjectType.Value) : "DoType: INV | ";
                }
                else if (SelectedErrorClass == ErrorClass.System)
                {
                    formattedAdditionalInfo = SelectedSystemErrorType.HasValue ? string.Format("SysErrType: {0} | ", SelectedSystemErrorType.Value) : "SysErrType: INV | ";
                }

                FormattedValue = string.Format("ErrCls: {0} | {1}{2}", SelectedErrorClass.Value, formattedAdditionalInfo, formattedIdentifier);
            }
            else
            {
                FormattedValue = "INVALID";
            }
        }
        #endregion
        #region IEWCDefinition
        /// <summary>
        /// Setting this repacks Value, or makes Value null if another required part is missing. A
        /// null Value then resets the selectors to Undefined.
        /// </summary>
        public int? IdentifierValue
        {
            get
            {
                return _identifierValue;
            }
            set
            {
                if (value == _identifierValue)
                {
                    return;
                }

                // Comparisons with null are false in C#, so null passes this range check and
                // clears the identifier.
                if (value < ushort.MinValue || value > ushort.MaxValue)
                {
                    throw new InvalidOperationException("IdentifierValue must be in size of UInt16");
                }

                _identifierValue = value;
                RaisePropertyChanged("IdentifierValue");

                UpdateValue();
            }
        }
        public ushort IdentifierMinimum
        {
            get
            {
                return _identifierMinimum;
            }
            private set
            {
                if (value == _identifierMinimum)
                {
                    return;
                }

                _identifierMinimum = value;
                RaisePropertyChanged("IdentifierMinimum");
            }
        }
        public ushort IdentifierMaximum
        {
            get
            {
                return _identifierMaximum;
            }
            private set
            {
                if (value == _identifierMaximum)
                {
                    return;
                }

                _identifierMaximum = value;
                RaisePropertyChanged("IdentifierMaximum");
            }
        }
        /// <summary>
        /// Only used in packing when the class is DataObject; otherwise changing it still calls
        /// UpdateValue, which rebuilds the same Value.
        /// </summary>
        public DataObjectType? SelectedDataObjectType
        {
            get
            {
                return _selectedDataObjectType;
            }
            set
            {
                if (value == _selectedDataObjectType)
                {
                    return;
                }

                _selectedDataObjectType = value;
                RaisePropertyChanged("SelectedDataObjectType");

                UpdateValue();
            }
        }
        /// <summary>
        /// Only used in packing when the class is System.
        /// </summary>
        public SystemErrorType? SelectedSystemErrorType
        {
            get
            {
                return _selectedSystemErrorType;
            }
            set
            {
                if (value == _selectedSystemErrorType)
                {
                    return;
                }

                _selectedSystemErrorType = value;
                RaisePropertyChanged("SelectedSystemErrorType");
                UpdateValue();
            }
        }
        /// <summary>
        /// Switching to DataObject or System while the matching sub-type is null makes UpdateValue
        /// set Value to null.
        /// </summary>
        public ErrorClass? SelectedErrorClass
        {
            get
            {
                return _selectedErrorClass;
            }
            set
            {
                if (value == _selectedErrorClass)
                {
                    return;
                }

                _selectedErrorClass = value;
                RaisePropertyChanged("SelectedErrorClass");

                UpdateValue();
            }
        }
        public List<DataObjectType> DataObjectTypes
        {
            get 
            {
                return _dataObjectTypes; 
            }
        }
        public List<SystemErrorType> SystemErrorTypes
        {
            get
            {
                return _systemErrorTypes;
            }
        }
        public List<ErrorClass> ErrorClasses
        {
            get
            {
                return _errorClasses;
            }
        }

        public bool ShowButtonSpinner
        {
            get
            {
                return _showButtonSpinner;
            }

            set
            {
                if (value == _showButtonSpinner)
                {
                    return;
                }

                _showButtonSpinner = value;
                RaisePropertyChanged("ShowButtonSpinner");
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// "0" parses to a code with class field 0, sub-type field 0 and identifier 0. IsValidValue
        /// accepts that code.
        /// </summary>
        public sealed override string DefaultValue { get; set; }

        internal override string ValueToRawValueString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// Text that does not parse as a uint clears Value. A number that parses but fails
        /// IsValidValue makes the Value setter throw InvalidOperationException.
        /// </summary>
        public override void ParseFromRawValue(string value)
        {
            uint result;
            if (string.IsNullOrEmpty(value) || !uint.TryParse(value, out result))
            {
                Value = null;
                return;
            }

            Value = uint.Parse(value);
        }

        public override bool TryParseFromRawValue(string value)
        {
            uint? result;
            return TryParseFromRawValue(value, out result);
        }

        /// <summary>
        /// Checks only that the text parses as a uint, not IsValidValue, so a true result does not
        /// rule out ParseFromRawValue throwing. Null, empty, negative and too-large text return
        /// false with result null.
        /// </summary>
        public bool TryParseFromRawValue(string value, out uint? result)
        {
            result = null;

            uint tempResult;
            if (!uint.TryParse(value, out tempResult))
            {
                return false;
            }

            result = tempResult;

            return true;
        }

        /// <summary>
        /// Clearing Value first sets the selectors to Undefined. The following lines then set each
        /// one to null, and each resulting UpdateValue leaves Value null. So the final state is all
        /// null, not Undefined.
        /// </summary>
        public override void ResetToUndefined()
        {
            Value = null;
            SelectedDataObjectType = null;
            SelectedErrorClass = null;
            SelectedSystemErrorType = null;
            IdentifierValue = null;
        }

        /// <summary>
        /// Value only ever holds numbers that passed IsValidValue in its setter, so this is true
        /// exactly when Value is set.
        /// </summary>
        public override bool HasValidValue
        {
            get
            {
                return Value.HasValue && IsValidValue(Value.Value);
            }
        }

        /// <summary>
        /// Decodes a raw string with the same bit slices as UpdateValueRepresentations but without
        /// IsValidValue. Out-of-range enum numbers are printed as plain numbers, for example
        /// "ErrCls: 9 | IdVal: 0". Unparseable text gives "INVALID".
        /// </summary>
        public override string ToFormattedValue(string rawValue)
        {
            uint? result;
            if (TryParseFromRawValue(rawValue, out result))
            {

                if (!result.HasValue)
                {
                    return "INVALID";
                }

                List<bool> valueList = result.Value.ToBooleanArray(32).ToList();

                // The sub-type is decoded only for DataObject and System, matching the formatting
                // below.
                ErrorClass errorClass = (ErrorClass)(int)valueList.GetRange(16, 8).ToUInt32Value();
                DataObjectType? dataObjectType = null;
                SystemErrorType? systemObjectType = null;

                if (errorClass == ErrorClass.DataObject)
                {
                    uint dataObjectTypeRaw = valueList.GetRange(24, 8).ToUInt32Value();
                    dataObjectType = (DataObjectType)(int)dataObjectTypeRaw;
                }
                else if (errorClass == ErrorClass.System)
                {
                    uint systemErrorType = valueList.GetRange(24, 8).ToUInt32Value();
                    systemObjectType = (SystemErrorType)(int)systemErrorType;
                }

                ushort identifierValue = valueList.GetRange(0, 16).ToUInt16Value();

                string formattedIdentifier = "IdVal:";
                formattedIdentifier = string.Format("{0} {1}", formattedIdentifier, identifierValue);

                string formattedAdditionalInfo = string.Empty;

                if (errorClass == ErrorClass.DataObject)
                {
                    formattedAdditionalInfo = dataObjectType.HasValue ? string.Format("DoType: {0} | ", dataObjectType.Value) : "DoType: INV | ";
                }
                else if (errorClass == ErrorClass.System)
                {
                    formattedAdditionalInfo = systemObjectType.HasValue ? string.Format("SysErrType: {0} | ", systemObjectType.Value) : "SysErrType: INV | ";
                }

                return string.Format("ErrCls: {0} | {1}{2}", errorClass, formattedAdditionalInfo, formattedIdentifier);
            }
            return "INVALID";
        }
        #endregion
    }
}
