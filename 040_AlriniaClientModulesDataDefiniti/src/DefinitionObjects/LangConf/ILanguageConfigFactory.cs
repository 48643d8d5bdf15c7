/*
 * Interface for a factory that produces a LanguageConfigs object, a type from the Xsd namespace.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.LangConf
{
    public interface ILanguageConfigFactory
    {
        LanguageConfigs Create();
    }
}
