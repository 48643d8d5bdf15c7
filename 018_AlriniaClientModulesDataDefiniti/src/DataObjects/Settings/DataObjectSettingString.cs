using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;

public class DataObjectSettingString : DataObjectSetting
{
    /// <summary>
    /// This cast throws if the original does not hold a DataObjectValueString.
    /// </summary>
    public DataObjectValueString ValueOriginalString => (DataObjectValueString)DataObjectOriginal.ValueAbstract;
    public DataObjectValueString ValueSettingString => (DataObjectValueString)ValueSetting;

    public DataObjectSettingString(DataObject dataObject, string alternativeName = "") : base(dataObject, alternativeName) { }
}
