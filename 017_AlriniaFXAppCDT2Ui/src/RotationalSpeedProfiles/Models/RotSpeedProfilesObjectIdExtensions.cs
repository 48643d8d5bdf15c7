/*
 * Reads the object id string attached to an enum member through its ObjectIdAttribute, yielding
 * null when the lookup produces no such attribute.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Models;

public static class RotSpeedProfilesObjectIdExtensions
{
    public static string? GetObjectId(this RotationalSpeedProfilesObjId objectId)
    {
        return (EnumHelper<RotationalSpeedProfilesObjId>.GetAttribute(objectId, typeof(ObjectIdAttribute)) as ObjectIdAttribute)?.ObjectId;
    }
}
