/*
 * Maps an event group to the text ID from its TextIdAttribute, or to the enum member name when the
 * member has no such attribute.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

public static class EventGroupExtensions
{
    public static string GetTextId(this EventGroups group)
    {
        var attribute = EnumHelper<EventGroups>.GetAttribute(group, typeof(TextIdAttribute));

        if (attribute is TextIdAttribute translateIdAttribute)
        {
            return translateIdAttribute.TxtId;
        }

        return group.ToString();
    }
}
