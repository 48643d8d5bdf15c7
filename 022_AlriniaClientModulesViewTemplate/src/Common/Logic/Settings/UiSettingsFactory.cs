using System;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Definitions;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;

namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings
{
    /// <summary>Makes the editable setting for a definition, starting at its default value.</summary>
    public class UiSettingsFactory
    {
        public virtual IApplicationSetting Create(IApplicationSettingDefinition definition)
        {
            switch (definition)
            {
                case BooleanApplicationSettingDefinition d: return new BooleanUiSetting(d);
                case IntegerApplicationSettingDefinition d: return new IntegerUiSetting(d);
                case TextApplicationSettingDefinition d: return new TextUiSetting(d);
                case EnumApplicationSettingDefinition d: return new EnumUiSetting(d);
                case KeyDoubleValueListApplicationSettingDefinition d: return new KeyDoubleValueListUiSetting(d);
                default: throw new NotSupportedException($"Setting definition not supported: {definition?.GetType().Name}");
            }
        }
    }
}
