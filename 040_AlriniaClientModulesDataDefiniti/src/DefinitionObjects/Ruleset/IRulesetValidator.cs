/*
 * Interface whose CheckIfValid takes no input and returns an unsigned integer.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Ruleset
{
    public interface IRulesetValidator
    {
        uint CheckIfValid();
    }
}
