/*
 * Interface for a writer that takes a RulesetFile and returns nothing.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Ruleset
{
    public interface IRulesetFileWriter
    {
        void Write(RulesetFile rf);
    }
}
