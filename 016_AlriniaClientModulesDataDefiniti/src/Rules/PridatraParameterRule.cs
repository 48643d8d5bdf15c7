using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Rules
{
    /// <summary>
    /// Visibility of a parameter, from its ATTRIBS.
    /// </summary>
    public class PridatraParameterRule : PridatraRuleBase
    {
        private readonly ParameterAttributes _attributes;

        public PridatraParameterRule(Parameter parameter, string id) : base(id)
        {
            _attributes = parameter.Attributes;
        }

        protected override uint FilterMask => _attributes.Filter;

        protected override byte? ReadLevel => GetLowestLevel(AccessRights.Read, _attributes.AccessModeNone, _attributes.AccessModeUser,
            _attributes.AccessModeMaintenance, _attributes.AccessModeSpecialist, _attributes.AccessModeManufacturer);
    }
}
