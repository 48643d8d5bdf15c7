/*
 * Reads the object ID string from the ObjectIdAttribute on a TorqueProfilesObjectId enum member; a
 * member without that attribute yields null through the conditional access.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

namespace Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Models
{
    public static class TorqueProfilesObjectIdExtensions
    {
        #region Public Methods

        public static string GetObjectId(this TorqueProfilesObjectId objectId)
        {
            return (EnumHelper<TorqueProfilesObjectId>.GetAttribute(objectId, typeof(ObjectIdAttribute)) as ObjectIdAttribute)?.ObjectId;
        }

        #endregion
    }
}
