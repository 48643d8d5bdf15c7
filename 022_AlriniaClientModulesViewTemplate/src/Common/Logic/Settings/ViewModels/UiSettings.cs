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
    }

    /// <summary>Whole-number setting, stored in invariant culture.</summary>
    public class IntegerUiSetting : UiSettingBase<int>
    {
        public IntegerUiSetting(SettingType settingType, int defaultValue, int initialValue)
            : base(settingType, defaultValue, initialValue)
        {
        }

        public override string GetValueAsString() => Value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>Free text setting.</summary>
    public class TextUiSetting : UiSettingBase<string>
    {
        public TextUiSetting(SettingType settingType, string defaultValue, string initialValue)
            : base(settingType, defaultValue, initialValue)
        {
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

        public List<IEnumSelectionValue> Values { get; }

        public override string GetValueAsString() => Value == null ? string.Empty : Value.Value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>List of named numbers (such as column widths); stored as "key=value;..." in invariant culture.</summary>
    public class KeyDoubleValueListUiSetting : UiSettingBase<Dictionary<string, double>>
    {
        public KeyDoubleValueListUiSetting(SettingType settingType, Dictionary<string, double> defaultValue, Dictionary<string, double> initialValue)
            : base(settingType, defaultValue, initialValue)
        {
        }

        public override string GetValueAsString() =>
            Value == null ? string.Empty : string.Join(";", Value.Select(kv => kv.Key + "=" + kv.Value.ToString(CultureInfo.InvariantCulture)));
    }
}
