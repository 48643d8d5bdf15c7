using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterConfiguration
{
    /// <summary>
    ///     Konfiguration eines Slaveparameters.
    /// </summary>
    public class SlaveParameterConfiguration
    {
        /// <summary>
        ///     ObjectId des Slaveparameters.
        /// </summary>
        public int SlaveParameterObjectId { get; set; }

        /// <summary>
        ///     Liste von Wertepaaren zugehörig zum Slaveparameter.
        /// </summary>
        public List<MasterSlaveParameterValue> MasterSlaveParameterValues { get; set; }
    }
}
