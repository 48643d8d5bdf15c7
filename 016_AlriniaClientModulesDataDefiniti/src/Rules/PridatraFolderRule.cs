using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Rules
{
    /// <summary>
    /// Visibility of a menu folder, from its ATTRIBS.
    /// </summary>
    public class PridatraFolderRule : PridatraRuleBase
    {
        private readonly FolderAttributes _attributes;

        public PridatraFolderRule(Folder folder, string id) : base(id)
        {
            _attributes = folder.Attributes;
        }

        protected override uint FilterMask => _attributes.Filter;

        protected override byte? ReadLevel => GetLowestLevel(AccessRights.Read, _attributes.AccessModeNone, _attributes.AccessModeUser,
            _attributes.AccessModeMaintenance, _attributes.AccessModeSpecialist, _attributes.AccessModeManufacturer);
    }
}
