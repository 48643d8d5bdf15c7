using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterConfiguration
{
    /// <summary>
    ///     Container für ParameterKonfigurationen.
    /// </summary>
    public class ParameterConfigurations
    {
        /// <summary>
        ///     Liste von Parameterkonfigurationen.
        /// </summary>
        public List<ParameterConfiguration> Configurations { get; set; }
    }
}
