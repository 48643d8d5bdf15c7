/*
 * Interface for a writer that takes an ILanguageConfigFile and returns nothing.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.LangConf
{
    public interface ILanguageConfigFileWriter
    {
        void Write(ILanguageConfigFile langCfgFile);
    }
}
