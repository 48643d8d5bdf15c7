using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Definitions;

namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels
{
    /// <summary>On/off setting.</summary>
    public class BooleanUiSetting : UiSettingBase<bool>
    {
        public BooleanUiSetting(SettingType settingType, bool defaultValue, bool initialValue)
            : base(settingType, defaultValue, initialValue)
        {
        }

        public BooleanUiSetting(BooleanApplicationSettingDefinition definition) : base(definition)
        {
        }

        protected override bool TryParse(string text, out bool value) => bool.TryParse(text, out value);
    }

    /// <summary>Whole-number setting, stored in invariant culture.</summary>
    public class IntegerUiSetting : UiSettingBase<int>
    {
        public IntegerUiSetting(SettingType settingType, int defaultValue, int initialValue)
            : base(settingType, defaultValue, initialValue)
        {
        }

        public IntegerUiSetting(IntegerApplicationSettingDefinition definition) : base(definition)
        {
        }

        public override string GetValueAsString() => Value.ToString(CultureInfo.InvariantCulture);

        /// <summary>A stored number outside the definition's range is no valid value.</summary>
        protected override bool TryParse(string text, out int value)
        {
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value)) return false;
            return !(SettingDefinition is IntegerApplicationSettingDefinition d) || (value >= d.MinValue && value <= d.MaxValue);
        }
    }

    /// <summary>Free text setting.</summary>
    public class TextUiSetting : UiSettingBase<string>
    {
        public TextUiSetting(SettingType settingType, string defaultValue, string initialValue)
            : base(settingType, defaultValue, initialValue)
        {
        }

        public TextUiSetting(TextApplicationSettingDefinition definition) : base(definition)
        {
        }

        protected override bool TryParse(string text, out string value)
        {
            value = text;
            return text != null;
        }
    }

    /// <summary>Choice among the given values; stored as the chosen value's number.</summary>
    public class EnumUiSetting : UiSettingBase<IEnumSelectionValue>
    {
        public EnumUiSetting(SettingType settingType, List<IEnumSelectionValue> values, IEnumSelectionValue defaultValue, IEnumSelectionValue initialValue)
            : base(settingType, defaultValue, initialValue)
        {
            Values = values;
        }

        public EnumUiSetting(EnumApplicationSettingDefinition definition) : base(definition)
        {
            Values = definition.Values;
        }

        public List<IEnumSelectionValue> Values { get; }

        public override string GetValueAsString() => Value == null ? string.Empty : Value.Value.ToString(CultureInfo.InvariantCulture);

        /// <summary>Only a number one of the values carries is valid.</summary>
        protected override bool TryParse(string text, out IEnumSelectionValue value)
        {
            value = null;
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number)) return false;
            value = Values?.FirstOrDefault(x => x.Value == number);
            return value != null;
        }
    }

    /// <summary>List of named numbers (such as column widths); stored as "key=value;..." in invariant culture.</summary>
    public class KeyDoubleValueListUiSetting : UiSettingBase<KeyDoubleValueSettingList>
    {
        public KeyDoubleValueListUiSetting(SettingType settingType, KeyDoubleValueSettingList defaultValue, KeyDoubleValueSettingList initialValue)
            : base(settingType, defaultValue, initialValue)
        {
        }

        public KeyDoubleValueListUiSetting(KeyDoubleValueListApplicationSettingDefinition definition) : base(definition)
        {
        }

        public override string GetValueAsString() =>
            Value == null ? string.Empty : string.Join(";", Value.Select(kv => kv.Key + "=" + kv.Value.ToString(CultureInfo.InvariantCulture)));

        protected override bool TryParse(string text, out KeyDoubleValueSettingList value)
        {
            value = null;
            if (text == null) return false;
            var list = new KeyDoubleValueSettingList();
            foreach (var part in text.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                var index = part.LastIndexOf('=');
                if (index <= 0 || !double.TryParse(part.Substring(index + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                {
                    return false;
                }

                list.Add(new KeyDoubleValueSetting(part.Substring(0, index), number));
            }

            value = list;
            return true;
        }
    }
}
