/*
 * Interface describing a language configuration file: a 16-bit version, a 16-bit count and the
 * list of LanguageConfig entries.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.LangConf
{
    public interface ILanguageConfigFile
    {
        ushort Count { get; }

        IList<LanguageConfig> LangConfigList { get; }

        ushort Version { get; }
    }
}
