/*
 * Splits a 32-bit value into fields, using BitConverter's byte indices. Bytes 0–1 hold Identifier
 * and byte 2 holds ErrorClass. Byte 3 holds DataObjectType when the class is DATA_OBJECT,
 * SystemErrorType when it is SYSTEM, and is otherwise treated as 0. Value changes decode the
 * fields in UpdateBitsImpl, and field setters re-encode them into the hex string through
 * UpdateUiValueAsHexStringFromBits. The base class's UpdateingBits flag stops decoding from
 * triggering re-encoding. Validation limits byte 2 and makes the allowed range of byte 3 depend on
 * byte 2.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public class DataObjectValueEwc : DataObjectValueHexString
    {
        /// <summary>
        /// Choices offered for each field, each list beginning with UNDEF.
        /// </summary>
        public List<EwcDataObjectType> EwcDataObjectTypes { get; } = new List<EwcDataObjectType>
        {
            EwcDataObjectType.UNDEF,
            EwcDataObjectType.PZD,
            EwcDataObjectType.PRM,
            EwcDataObjectType.CHN,
        };

        public List<EwcSystemErrorType> EwcSystemErrorTypes { get; } = new List<EwcSystemErrorType>
        {
            EwcSystemErrorType.UNDEF,
            EwcSystemErrorType.SYSTEM,
            EwcSystemErrorType.EMFILE,
            EwcSystemErrorType.EMWIN,
            EwcSystemErrorType.OXF,
            EwcSystemErrorType.PBSTACK
        };

        public List<EwcErrorClass> EwcErrorClasses { get; } = new List<EwcErrorClass>
        {
            EwcErrorClass.UNDEF,
            EwcErrorClass.DATA_OBJECT,
            EwcErrorClass.BGR_ID,
            EwcErrorClass.NVM_ITEM,
            EwcErrorClass.RULE_ID,
            EwcErrorClass.SYSTEM
        };

        #region Properties

        private EwcDataObjectType? _dataObjectType;
        public EwcDataObjectType? DataObjectType
        {
            get => _dataObjectType;
            set
            {
                // Re-encodes only when the field actually changed and the change is not coming
                // from UpdateBitsImpl. The other three field setters follow the same pattern.
                if (this.RaiseAndSetIfChanged(ref _dataObjectType, value) && !UpdateingBits) UpdateUiValueAsHexStringFromBits();
            }
        }

        private EwcSystemErrorType? _systemErrorType;
        public EwcSystemErrorType? SystemErrorType
        {
            get => _systemErrorType;
            set
            {
                if (this.RaiseAndSetIfChanged(ref _systemErrorType, value) && !UpdateingBits) UpdateUiValueAsHexStringFromBits();
            }
        }

        private EwcErrorClass? _errorClass;
        public EwcErrorClass? ErrorClass
        {
            get => _errorClass;
            set
            {
                if (this.RaiseAndSetIfChanged(ref _errorClass, value) && !UpdateingBits) UpdateUiValueAsHexStringFromBits();
            }
        }

        private ushort? _identifier;
        public ushort? Identifier
        {
            get => _identifier;
            set
            {
                if (this.RaiseAndSetIfChanged(ref _identifier, value) && !UpdateingBits) UpdateUiValueAsHexStringFromBits();
            }
        }

        #endregion

        #region Constructors

        public DataObjectValueEwc(string id, IDataObjectValueConverter<uint?> dataObjectValueConverter, uint? valueDefault = null) : base(id, dataObjectValueConverter, valueDefault)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Parses the hex text to a number, then validates it through the overload that reports
        /// error text instead of a ValidationError.
        /// </summary>
        public bool Validate(string valueAsHexString, out string errorText)
        {
            var result = Validate(HexStringConverter.ConvertToValue(valueAsHexString), out string validationError);
            errorText = validationError;
            return result;
        }

        #endregion

        #region Protected Methods

        protected override bool Validate(uint? value, out ValidationError error)
        {
            if (!base.Validate(value, out error))
                return false;

            var bytes = BitConverter.GetBytes(value.Value);

            // Byte 2 above 5 is rejected outright. For bytes {7,0,6,0}, byte 2 is 6, so validation
            // fails here.
            if (bytes[2] > 5)
            {
                error = ValidationError.EwcErrorClassGreaterThanMaxValue;
                return false;
            }

            // Byte 3's limit depends on byte 2: up to 3 when byte 2 is 1, up to 5 when it is 5,
            // and exactly 0 otherwise. For bytes {7,0,4,1}, byte 2 is 4 and byte 3 is 1, so
            // validation fails.
            if (bytes[2] == 1)
            {
                if (bytes[3] > 3)
                {
                    error = ValidationError.EwcByte4GreaterThanMaxValueWhileErrorClassDataObject;
                    return false;
                }
            }
            else if (bytes[2] == 5)
            {
                if (bytes[3] > 5)
                {
                    error = ValidationError.EwcByte4GreaterThanMaxValueWhileErrorClassSystem;
                    return false;
                }
            }
            else if (bytes[3] > 0)
            {
                error = ValidationError.EwcByte4ExceedsMaxValueWhileErrorClassOtherThanDataObjectOrSystem;
                return false;
            }

            error = ValidationError.Undefined;
            return true;
        }

        protected override DataObjectValue<uint?> CloneWithInitialPropertiesImpl()
        {
            return new DataObjectValueEwc(ID, DataObjectValueConverter, ValueDefault);
        }

        protected override string GetValidationErrorTextImpl(uint? value, ValidationError validationError)
        {
            switch (validationError)
            {
                case ValidationError.EwcErrorClassGreaterThanMaxValue:
                    return SoftwareTexts.T_DataObjectsLocalizer_EwcErrorClassGreaterThanMaxValue;
                case ValidationError.EwcByte4GreaterThanMaxValueWhileErrorClassDataObject:
                    return SoftwareTexts.T_DataObjectsLocalizer_EwcByte4GreaterThanMaxValueWhileErrorClassDataObject;
                case ValidationError.EwcByte4GreaterThanMaxValueWhileErrorClassSystem:
                    return SoftwareTexts.T_DataObjectsLocalizer_EwcByte4GreaterThanMaxValueWhileErrorClassSystem;
                case ValidationError.EwcByte4ExceedsMaxValueWhileErrorClassOtherThanDataObjectOrSystem:
                    return SoftwareTexts.T_DataObjectsLocalizer_EwcByte4GreaterThanMaxValueWhileErrorClassSystem;
                default:
                    // Any error without an entry here throws, so each new Ewc-specific error needs
                    // a case.
                    throw new NotImplementedException($"{validationError} not implemented");
            }
        }

        #endregion

        protected override void UpdateBitsImpl()
        {
            // A null value clears every field, leaving the hex text for
            // UpdateUiValueAsHexStringFromBits to treat as incomplete.
            if (Value == null)
            {
                ErrorClass = null;
                DataObjectType = null;
                SystemErrorType = null;
                Identifier = null;
                return;
            }

            var bytes = BitConverter.GetBytes(Value.Value);

            var errorClassBits = bytes[2];
            // Casts the raw byte without a range check, so values outside the enum's named members
            // can appear here.
            ErrorClass = (EwcErrorClass)errorClassBits;

            if (ErrorClass == EwcErrorClass.DATA_OBJECT)
            {
                var dataObjectType = bytes[3];
                DataObjectType = (EwcDataObjectType)dataObjectType;
            }
            else
            {
                DataObjectType = EwcDataObjectType.UNDEF;
            }

            if (ErrorClass == EwcErrorClass.SYSTEM)
            {
                var systemErrorTypeBits = bytes[3];
                SystemErrorType = (EwcSystemErrorType)systemErrorTypeBits;
            }
            else
            {
                SystemErrorType = EwcSystemErrorType.UNDEF;
            }

            // Reads bytes 0 and 1 as one ushort.
            Identifier = BitConverter.ToUInt16(bytes, 0);
        }

        private void UpdateUiValueAsHexStringFromBits()
        {
            // An incomplete set of fields yields a null hex string rather than a partly built
            // value.
            if (Identifier == null || ErrorClass == null ||
                ErrorClass == EwcErrorClass.DATA_OBJECT && DataObjectType == null ||
                ErrorClass == EwcErrorClass.SYSTEM && SystemErrorType == null)
            {
                UpdateUiValueAsHexString(null);
                return;
            }

            byte[] bytes = new byte[4];

            if (ErrorClass == EwcErrorClass.DATA_OBJECT && DataObjectType != null)
            {
                bytes[3] = (byte)DataObjectType;
                // Setting a field here re-enters its setter, which can call this method once more.
                // Because ErrorClass is unchanged, that second pass produces the same bytes and
                // then stops.
                SystemErrorType = EwcSystemErrorType.UNDEF;
            }
            else if (ErrorClass == EwcErrorClass.SYSTEM && SystemErrorType != null)
            {
                bytes[3] = (byte)SystemErrorType;
                DataObjectType = EwcDataObjectType.UNDEF;
            }
            else
            {
                bytes[3] = 0;
                SystemErrorType = EwcSystemErrorType.UNDEF;
                DataObjectType = EwcDataObjectType.UNDEF;
            }

            bytes[2] = (byte)ErrorClass;

            // The identifier's two bytes overwrite indices 0 and 1, leaving bytes 2 and 3 as set
            // above.
            BitConverter.GetBytes((ushort)Identifier).CopyTo(bytes, 0);

            // The hex setter stores the result in Value. Its flag stops it from calling
            // UpdateBitsImpl directly.
            UpdateUiValueAsHexString(BitConverter.ToUInt32(bytes, 0));
        }
    }
}
