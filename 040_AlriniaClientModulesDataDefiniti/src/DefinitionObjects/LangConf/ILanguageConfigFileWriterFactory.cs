/*
 * Interface for a factory that returns an ILanguageConfigFileWriter instance.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.LangConf
{
    public interface ILanguageConfigFileWriterFactory
    {
        ILanguageConfigFileWriter Create();
    }
}
