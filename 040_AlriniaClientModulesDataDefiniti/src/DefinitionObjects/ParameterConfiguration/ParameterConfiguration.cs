using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterConfiguration
{
    /// <summary>
    ///     Konfiguration in Paarliste bestehend aus Masterparamter- und zugehöriger Slaveparameterliste.
    /// </summary>
    public class ParameterConfiguration
    {
        /// <summary>
        ///     Die ObjectId des Parameters von dem andere Parameter angehangen werden.
        /// </summary>
        public int MasterParameterObjectId { get; set; }

        /// <summary>
        ///     Der Name der Konfiguration.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Liste der Paramater die von diesem Masterparameter angehangen werden.
        /// </summary>
        public List<SlaveParameterConfiguration> SlaveParameterConfigurations { get; set; }
    }
}
