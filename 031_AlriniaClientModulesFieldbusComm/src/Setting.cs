/*
 * Holds one named configuration value together with its default, a pending edit value, display
 * text and an optional list of choices. Assignments to Value pass through SetValue, which converts
 * the input to the runtime type of DefaultValue, or to an index when a value list is set, records
 * conversion failures in ErrorMessage and raises ValueChangedEvent on success. The generic
 * subclass gives typed access to the same object-based storage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    /// <summary>
    /// Typed view over Setting; the members below hide the base ones, so access through a Setting
    /// reference still returns object.
    /// </summary>
    public class Setting<T> : Setting
    {
        #region members

        public new T Value
        {
            // An unboxing cast, so it throws InvalidCastException if the stored object is not
            // exactly T.
            get => (T)base.Value;
            set => base.Value = value;
        }

        public new T DefaultValue
        {
            get => (T)base.DefaultValue;
            set => base.DefaultValue = value;
        }

        public new T ShadowValue
        {
            get => (T)base.ShadowValue;
            set => base.ShadowValue = value;
        }

        #endregion

        #region construct

        public Setting()
        {
        }

        public Setting(SettingGroup group,
            bool isUser,
            string prefix,
            string name,
            string textId,
            string text,
            T defaultValue,
            string unit = null)
            : base(group, isUser, prefix, name, textId, text, defaultValue, unit)
        {
        }

        #endregion
    }

    /// <summary>
    /// Value is the committed value and ShadowValue the pending one; only Value is converted and
    /// raises ValueChangedEvent.
    /// </summary>
    public class Setting : ITextIdent
    {
        #region public fields

        public string Name { get; set; }

        public string TextId { get; set; }

        public string Text
        {
            // A non-empty TextId takes precedence and is looked up through Localization; otherwise
            // the plain text given in the constructor or setter is returned.
            get => !string.IsNullOrEmpty(TextId)
              ? Localization.GetText(TextId)
              : TextShadow;
            set => TextShadow = value;
        }

        public string Id
        {
            // Falls back to prefix plus name from the constructor, so prefix "Net_" and name
            // "Baud" give Id "Net_Baud" when no TextId is used.
            get => !string.IsNullOrEmpty(TextId) ? TextId : IdShadow;
            set => IdShadow = value;
        }

        private string IdShadow { get; set; }

        public string TextShadow { get; set; }

        public object DefaultValue { get; set; }

        public object ShadowValue { get; set; }

        public int Index { get; set; }

        public string Unit { get; set; }
        public string ErrorMessage { get; set; }

        public bool HasError => !string.IsNullOrEmpty(ErrorMessage);

        public SettingGroup Group { get; set; }

        public Dictionary<string, string> ValueList
        {
            get => _valueList;
            set => _valueList = value;

        }

        public bool UseKeyAsId { get; set; }

        public bool IsUserValue { get; set; }

        public object Value
        {
            get => _value;
            set => SetValue(value);
        }

        #endregion

        #region events

        public event EventHandler ValueChangedEvent;

        #endregion

        #region private fields

        private Dictionary<string, string> _valueList;
        private object _value;

        #endregion

        #region construct

        public Setting(SettingGroup group,
               bool isUser,
               string prefix,
               string name,
               string textId,
               string text,
               object defaultValue,
               string unit = null)
        {
            Group = group;
            Name = name;
            TextId = textId;
            Text = text;
            // Stored only when no TextId is given, because Id prefers TextId whenever it is
            // non-empty.
            IdShadow = string.IsNullOrEmpty(textId) ? prefix + name : null;
            IsUserValue = isUser;
            Unit = unit;
            DefaultValue = defaultValue;
            // DefaultValue is set first because SetValue reads its runtime type to convert the
            // assignment.
            Value = ShadowValue = defaultValue;
            DeviceDescription.DeviceDescription.UpdateTextIdent(this, prefix);
            Localization.Add(TextId, "", "");
        }

        public Setting()
        {
        }

        #endregion

        #region Handling

        /// <summary>
        /// Same ordering rule as the constructor: the default defines the type used to convert the
        /// value.
        /// </summary>
        public void Init(object defaultAndCurrentValue)
        {
            DefaultValue = defaultAndCurrentValue;
            Value = ShadowValue = defaultAndCurrentValue;
        }
        /// <summary>
        /// Returns the list entry selected by the integer in Value, counted in the dictionary's
        /// enumeration order, or null when there is no list or the index is out of range.
        /// </summary>
        public string GetValueListItem()
        {
            if (ValueList == null || ValueList.Count == 0)
            {
                return null;
            }

            var idx = ValueHelper.ToInt(Value, -1, false, -1, ValueList.Count - 1);
            return idx < 0 || idx >= ValueList.Count ? null : ValueList.Values.ElementAt(idx);
        }

        /// <summary>
        /// Returns the value-string only if Value is a listItem Formatted as ValueString='Int'
        /// Else the method returns null (for example if Value isn't a ValueItem)
        /// </summary>
        public string GetValueListItem(out int value, int defaultValue)
        {
            value = defaultValue;
            var text = GetValueListItem();
            if (!string.IsNullOrEmpty(text))
            {
                if (!int.TryParse(text, out value))
                {
                    value = defaultValue;
                }
            }

            return text;
        }

        /// <summary>
        /// Converts the input to the type of DefaultValue, which must already be non-null. A null
        /// input is ignored: the old value stays and no event fires.
        /// </summary>
        private void SetValue(object value)
        {
            ErrorMessage = null;
            if (value == null)
            {
                return;
            }

            var defType = DefaultValue.GetType();
            if (ValueList != null)
            {
                // With a value list, the stored value is the integer ValueHelper.ToInt yields, not
                // the input object.
                _value = ValueHelper.ToInt(value, -1, false, -1, ValueList.Count - 1);
            }
            else if (value.GetType() == defType)
            {
                _value = value;
            }
            else if (defType.Name == "Byte[]" && value is string)
            {
                // Checked by type name so a string assigned to a byte-array setting is parsed by
                // ValueHelper.ToByteArray instead of failing the Convert switch.
                _value = ValueHelper.ToByteArray(value.ToString());
            }
            else
            {
                try
                {
                    // Types not listed, such as DateTime or enums, reach the default branch and
                    // fail with InvalidDataException.
                    switch (Type.GetTypeCode(defType))
                    {
                        case TypeCode.String:
                            _value = Convert.ToString(value);
                            break;

                        case TypeCode.Boolean:
                            _value = Convert.ToBoolean(value);
                            break;

                        case TypeCode.Byte:
                            _value = Convert.ToByte(value);
                            break;

                        case TypeCode.Int16:
                            _value = Convert.ToInt16(value);
                            break;

                        case TypeCode.Int32:
                            _value = Convert.ToInt32(value);
                            break;

                        case TypeCode.Int64:
                            _value = Convert.ToInt64(value);
                            break;

                        case TypeCode.UInt16:
                            _value = Convert.ToUInt16(value);
                            break;

                        case TypeCode.UInt32:
                            _value = Convert.ToUInt32(value);
                            break;

                        case TypeCode.UInt64:
                            _value = Convert.ToUInt64(value);
                            break;

                        case TypeCode.Double:
                            _value = Convert.ToDouble(value);
                            break;

                        case TypeCode.Decimal:
                            _value = Convert.ToDecimal(value);
                            break;

                        case TypeCode.Single:
                            _value = Convert.ToSingle(value);
                            break;

                        default:
                            throw new InvalidDataException("Not supported type (" + defType.Name + ")");

                    }
                }
                catch (Exception ex)
                {
                    // On a failed conversion the previous value is kept, the error is logged and
                    // no event is raised; a later successful assignment clears ErrorMessage.
                    ErrorMessage = $"{ex.Message} --> '{Name}' = {value} (source type = {defType})";
                    Logger.WriteError(null, ErrorId.SettingValue, "Error: " + ErrorMessage);
                    return;
                }
            }

            // Raised after every accepted assignment, even when the new value equals the old one.
            ValueChangedEvent?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
