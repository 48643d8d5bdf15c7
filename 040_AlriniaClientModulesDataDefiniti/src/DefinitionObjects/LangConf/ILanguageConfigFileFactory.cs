/*
 * Interface for a factory that creates an ILanguageConfigFile with no input.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.LangConf
{
    public interface ILanguageConfigFileFactory
    {
        ILanguageConfigFile Create();
    }
}
