using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;

public class DataObjectSettingScaled : DataObjectSetting
{
    /// <summary>
    /// This cast throws if the original does not hold a DataObjectValueScaled.
    /// </summary>
    public DataObjectValueScaled ValueOriginalScaled => (DataObjectValueScaled)DataObjectOriginal.ValueAbstract;
    public DataObjectValueScaled ValueSettingScaled => (DataObjectValueScaled)ValueSetting;

    public DataObjectSettingScaled(DataObject dataObject, string alternativeName = "") : base(dataObject, alternativeName) { }

    /// <summary>
    /// Shown min/max are the original's here, so there is nothing to recompute; settings that show a
    /// converted unit override this.
    /// </summary>
    public virtual void ResetMinMaxValues() { }
}
