namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.ValueFiles
{
    /// <summary>
    /// Repräsentiert ein Datenelement in der Daten-Wertedatei.
    /// </summary>
    public class DataElement
    {
        /// <summary>
        /// Parameter-Id.
        /// </summary>
        public uint Id { get; }

        /// <summary>
        /// Offset.
        /// </summary>
        public uint Offset { get; }

        /// <summary>
        /// Wertefeld.
        /// </summary>
        public byte[] Value { get; }

        /// <summary>
        /// Größe des Blocks in Byte.
        /// </summary>
        public int Size => DataElementHeaderSize + Value.Length;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="id">Parameter Id.</param>
        /// <param name="offset">Offset.</param>
        /// <param name="value">Wert.</param>
        public DataElement(uint id, uint offset, byte[] value)
        {
            Id = id;
            Offset = offset;
            Value = value;
        }

        /// <summary>
        /// Größe des Header
        /// </summary>
        public static  int DataElementHeaderSize { get; } = 8;
    }
}
