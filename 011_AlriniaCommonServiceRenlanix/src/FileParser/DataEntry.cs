namespace Alrinia.Common.Service.Renlanix.FileParser
{
    /// <summary>
    /// This class stores the data-items on an object.
    /// </summary>
    public class DataEntry
    {
        /// <summary>
        /// ID of the data-item
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// Offset in data section of the file
        /// </summary>
        public uint Offset { get; set; }

        /// <summary>
        /// Size of the data-item in bytes
        /// </summary>
        public uint Size { get; set; }

        /// <summary>
        /// Value of the data-item as byte array
        /// </summary>
        public byte[] Value { get; set; }
    }
}
