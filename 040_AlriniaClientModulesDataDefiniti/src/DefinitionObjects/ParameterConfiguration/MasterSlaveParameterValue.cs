namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterConfiguration
{
    /// <summary>
    ///     Wertepaar aus Masterparameterwert und zugehörigem Slaveparameterwert.
    /// </summary>
    public class MasterSlaveParameterValue
    {
        /// <summary>
        ///     Wert des Parameters der diesen von Slaves anhängt.
        /// </summary>
        public int MasterParameterValue { get; set; }

        /// <summary>
        ///     Wert des Parameters, der von diesem Slave angehangen wird.
        /// </summary>
        public string SlaveParameterValue { get; set; }

        /// <summary>
        ///     Der Wert wurde ausgeblendet.
        /// </summary>
        public bool DontCare { get; set; }

        /// <summary>
        ///     Der Wert wurde als dummy gekennzeichnet.
        /// </summary>
        /// <remarks>Also nur informatorisch</remarks>
        public bool IsDummy { get; set; }
    }
}
