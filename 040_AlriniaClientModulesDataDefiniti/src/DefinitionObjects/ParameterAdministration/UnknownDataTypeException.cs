using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration
{
    /// <summary>
    ///     Unbekannter Datentyp Exception
    /// </summary>
    internal class UnknownDataTypeException : ApplicationException
    {
        /// <summary>
        ///     Konstruktor
        /// </summary>
        public UnknownDataTypeException()
        {
        }

        /// <summary>
        ///     Konstruktor
        /// </summary>
        public UnknownDataTypeException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Konstruktor
        /// </summary>
        public UnknownDataTypeException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
