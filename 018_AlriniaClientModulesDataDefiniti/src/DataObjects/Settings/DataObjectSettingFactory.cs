/*
 * Creates the setting subclass that matches the runtime type of a data object's value.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings
{
    public static class DataObjectSettingFactory
    {
        public static DataObjectSetting Create(DataObject dataObjectBase, bool clone = false)
        {
            DataObjectSetting parameter;
            // Cases are tested in order, so a value that matches several patterns gets the first
            // matching case; any value type not listed falls through to the plain
            // DataObjectSetting.
            switch (dataObjectBase.ValueAbstract)
            {
                case DataObjectValueScaled:
                    parameter = new DataObjectSettingScaled(dataObjectBase);
                    break;
                case DataObjectValueBool:
                    parameter = new DataObjectSettingBool(dataObjectBase);
                    break;
                case DataObjectValueEnum:
                    parameter = new DataObjectSettingEnum(dataObjectBase);
                    break;
                case DataObjectValueString:
                    parameter = new DataObjectSettingString(dataObjectBase);
                    break;
                default:
                    parameter = new DataObjectSetting(dataObjectBase);
                    break;
            }

            return parameter;
        }
    }
}
