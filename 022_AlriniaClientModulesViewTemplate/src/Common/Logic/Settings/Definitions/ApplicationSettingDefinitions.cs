using System.Collections.Generic;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;

namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Definitions
{
    /// <summary>
    /// Describes one application setting: its type, texts, icon and optional extra button.
    /// The UiSettingsFactory turns a definition into the editable setting.
    /// </summary>
    public interface IApplicationSettingDefinition
    {
        SettingType SettingType { get; }
        string NameKey { get; set; }
        string DescriptionKey { get; set; }
        string Icon { get; set; }
        bool ShowAdditionalButton { get; set; }
        string AdditionalButtonIcon { get; set; }
        string AdditionalButtonToolTipKey { get; set; }
        /// <summary>The value is edited only through the additional button.</summary>
        bool EditWithAdditionalButton { get; set; }
    }

    public enum SettingHorizontalAlignment
    {
        Left,
        Right
    }

    /// <summary>Definition whose setting holds a value of type T.</summary>
    public abstract class ApplicationSettingDefinitionBase<T> : IApplicationSettingDefinition
    {
        protected ApplicationSettingDefinitionBase(SettingType settingType)
        {
            SettingType = settingType;
        }

        public SettingType SettingType { get; }
        public string NameKey { get; set; }
        public string DescriptionKey { get; set; }
        public string Icon { get; set; }
        public bool ShowAdditionalButton { get; set; }
        public string AdditionalButtonIcon { get; set; }
        public string AdditionalButtonToolTipKey { get; set; }
        public bool EditWithAdditionalButton { get; set; }
        public T DefaultValue { get; set; }
    }

    public class BooleanApplicationSettingDefinition : ApplicationSettingDefinitionBase<bool>
    {
        public BooleanApplicationSettingDefinition(SettingType settingType) : base(settingType)
        {
        }
    }

    public class TextApplicationSettingDefinition : ApplicationSettingDefinitionBase<string>
    {
        public TextApplicationSettingDefinition(SettingType settingType) : base(settingType)
        {
        }
    }

    public class IntegerApplicationSettingDefinition : ApplicationSettingDefinitionBase<int>
    {
        public IntegerApplicationSettingDefinition(SettingType settingType) : base(settingType)
        {
            MinValue = int.MinValue;
            MaxValue = int.MaxValue;
        }

        public int MinValue { get; set; }
        public int MaxValue { get; set; }
    }

    public class EnumApplicationSettingDefinition : ApplicationSettingDefinitionBase<IEnumSelectionValue>
    {
        public EnumApplicationSettingDefinition(SettingType settingType) : base(settingType)
        {
        }

        public List<IEnumSelectionValue> Values { get; set; } = new List<IEnumSelectionValue>();
        public bool ShowEnumIcons { get; set; }
        public double MinWidth { get; set; }
        /// <summary>The item names are text keys to translate.</summary>
        public bool LocalizeItems { get; set; }
        public string Unit { get; set; }
        public SettingHorizontalAlignment HorizontalAlignment { get; set; }
    }

    public class KeyDoubleValueListApplicationSettingDefinition : ApplicationSettingDefinitionBase<KeyDoubleValueSettingList>
    {
        public KeyDoubleValueListApplicationSettingDefinition(SettingType settingType) : base(settingType)
        {
        }
    }

    /// <summary>A named number, such as the width of a grid column.</summary>
    public class KeyDoubleValueSetting
    {
        public KeyDoubleValueSetting(string key, double value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; }
        public double Value { get; set; }
    }

    public class KeyDoubleValueSettingList : List<KeyDoubleValueSetting>
    {
    }
}
