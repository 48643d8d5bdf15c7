/*
 * Bool-typed view of a setting: both properties cast the original and edit values to
 * DataObjectValueBool and throw InvalidCastException for any other value type.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;

public class DataObjectSettingBool : DataObjectSetting
{
    public DataObjectValueBool ValueOriginalBool => (DataObjectValueBool)DataObjectOriginal.ValueAbstract;
    public DataObjectValueBool ValueSettingBool => (DataObjectValueBool)ValueSetting;

    public DataObjectSettingBool(DataObject dataObject, string alternativeName = "") :base(dataObject, alternativeName) { }
}
