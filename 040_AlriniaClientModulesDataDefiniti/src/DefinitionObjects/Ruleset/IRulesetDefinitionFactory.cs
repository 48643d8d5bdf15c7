/*
 * Interface for a factory that creates a RulesetDefinition, a type from the Xsd namespace.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Ruleset
{
    public interface IRulesetDefinitionFactory
    {
        RulesetDefinition Create();
    }
}
