using System;

namespace Alrinia.Common.Service.Renlanix.IO
{
    /// <summary>
    /// A byte array with Offset and Size fields describing a section of it.
    /// </summary>
    public class RawData
    {
        public byte[] Data { get; set; }
        public int Offset { get; set; }
        public int Size { get; set; }

        /// <summary>
        /// Merges two <see cref="RawData"/> memory sections.
        /// </summary>
        /// <param name="source">The memory section whose data are appended.</param>
        /// <param name="destination">The memory section that receives the merged data, its own data first.</param>
        public static void Copy(ref RawData source, ref RawData destination)
        {
            // Reads Data and Offset of both sections, so a null Data throws; destination bytes
            // from its Offset come first, then source bytes from its Offset.
            byte[] buffer = new byte[(source.Data.Length - source.Offset) + (destination.Data.Length - destination.Offset)];
            Array.Copy(destination.Data, destination.Offset, buffer, 0, destination.Data.Length - destination.Offset);
            Array.Copy(source.Data, source.Offset, buffer, destination.Data.Length - destination.Offset, source.Data.Length - source.Offset);
            destination.Data = new byte[buffer.Length];
            destination.Data = buffer;
            destination.Offset = 0;
            destination.Size = buffer.Length;
        }
    }
}
