/*
 * Chooses the data template for each settings row from the runtime type of the bound item; the
 * templates themselves are supplied through the six properties.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Settings
{
    public class SettingsTemplateSelector : DataTemplateSelector
    {
        public DataTemplate TextSettingTemplate { get; set; }
        public DataTemplate BooleanSettingTemplate { get; set; }
        public DataTemplate IntegerSettingTemplate { get; set; }
        public DataTemplate EnumSettingTemplate { get; set; }
        public DataTemplate EmptyTemplate { get; set; }
        public DataTemplate KeyDoubleValueListTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Cases are tested top to bottom and the first matching type wins, which matters if
            // one setting type derives from another. Null items and unlisted types get
            // EmptyTemplate, and a template property that was never assigned yields null.
            switch (item)
            {
                case BooleanUiSetting _:
                    return BooleanSettingTemplate;

                case IntegerUiSetting _:
                    return IntegerSettingTemplate;

                case TextUiSetting _:
                    return TextSettingTemplate;

                case EnumUiSetting _:
                    return EnumSettingTemplate;

                case KeyDoubleValueListUiSetting _:
                    return KeyDoubleValueListTemplate;

                default:
                    return EmptyTemplate;
            }
        }
    }
}
