/*
 * Interface for a factory that creates a RulesetFile with no input.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Ruleset
{
    public interface IRulesetFileFactory
    {
        RulesetFile Create();
    }
}
