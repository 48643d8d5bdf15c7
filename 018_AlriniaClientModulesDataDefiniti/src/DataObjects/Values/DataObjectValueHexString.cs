/*
 * Base for nullable uint values edited as hexadecimal text. Setting UiValueAsHexString parses the
 * text into Value and asks the subclass to decode its bit fields. A Value change rewrites the
 * text, then runs UpdateBitsImpl with UpdateingBits set. Each path sets a flag, so the other path
 * does not loop back into it. The text is formatted to the digit count needed for 32 bits.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using ReactiveUI;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public abstract class DataObjectValueHexString : DataObjectValue<uint?>
    {
        #region Protected Methods

        /// <summary>
        /// Subclasses decode the current Value into their own fields here.
        /// </summary>
        protected abstract void UpdateBitsImpl();

        #endregion

        #region Properties

        private string _uiValueAsHexString;
        public string UiValueAsHexString
        {
            get => _uiValueAsHexString;
            set
            {
                // Unchanged text returns at once, so Value is neither reparsed nor redecoded.
                if (!this.RaiseAndSetIfChanged(ref _uiValueAsHexString, value))
                    return;

                Value = HexStringConverter.ConvertToValue(UiValueAsHexString);

                // Decodes only for text a user typed. Text written by UpdateUiValueAsHexString
                // already comes from the current fields.
                if (!_updateingUiValueAsHexString) UpdateBitsImpl();
            }
        }

        /// <summary>
        /// Lets subclass setters tell decoding apart from user edits, so they don't re-encode while
        /// UpdateBitsImpl runs.
        /// </summary>
        protected bool UpdateingBits { get; private set; }

        private readonly uint _maxHexDigits = HexStringConverter.GetMaxHexDigits(_maxBits);

        private bool _updateingUiValueAsHexString;

        #endregion

        protected DataObjectValueHexString(string id, IDataObjectValueConverter<uint?> dataObjectValueConverter, uint? valueDefault) : base(id, dataObjectValueConverter, valueDefault)
        {
        }

        #region Public Methods

        public override decimal? GetValueAsDecimal()
        {
            return Value;
        }

        #endregion

        #region Protected Methods

        protected void UpdateUiValueAsHexString(uint? value)
        {
            _updateingUiValueAsHexString = true;
            // The flag is set around this assignment so the text setter skips UpdateBitsImpl.
            UiValueAsHexString = HexStringConverter.ConvertToHexString(value, _maxHexDigits);
            _updateingUiValueAsHexString = false;
        }

        protected override void OnValueChanged()
        {
            // Rewrites the text first, then decodes the bits, so the subclass fields and the text
            // match before base validation runs.
            UpdateUiValueAsHexString(Value);
            UpdateBits();

            //Call base method at very last, because data valid logic is to be run after all internal stuff is finished!
            base.OnValueChanged();
        }

        #endregion

        #region Private Methods

        private void UpdateBits()
        {
            UpdateingBits = true;
            UpdateBitsImpl();
            UpdateingBits = false;
        }

        #endregion

        protected const byte _maxBits = 32;
    }
}
