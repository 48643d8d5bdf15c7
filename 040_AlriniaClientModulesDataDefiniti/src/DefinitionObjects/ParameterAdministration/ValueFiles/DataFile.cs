using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.ValueFiles
{
    /// <summary>
    ///     Klasse für eine Daten-Datei, die als Binärdaten vorliegt.
    /// </summary>
    public class DataFile : FileHeader
    {
        /// <summary>
        ///     Anzahl der Parameter
        /// </summary>
        public ushort Count => (ushort) ParameterValues.Count;

        /// <summary>
        ///     Parameter.
        /// </summary>
        public IList<DataElement> ParameterValues { get; }

        /// <summary>
        ///     Ctor.
        /// </summary>
        /// <param name="version">Version.</param>
        /// <param name="type">Typ der Datei.</param>
        /// <param name="sizeOfValueFile">Größe der Datei in Byte.</param>
        /// <param name="paramValues">Die interne Parameterliste.</param>
        public DataFile(ushort version, DefinitionFileType type, ushort sizeOfValueFile,
            IList<DataElement> paramValues) : base(version, type, sizeOfValueFile)
        {
            // The list is held as passed, not copied, so later changes to it show in Count.
            ParameterValues = paramValues;
        }
    }
}
