namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// 
    /// Represents one packet of a file written to the device: packet 0 is the header (path, attributes, modification time and the whole data), later packets carry the data chunks.
    /// 
    public class RequestWriteFile : Request
    {
        /// 
        /// FilePath
        /// 
        public string FilePath { get; set; }

        /// 
        /// File attributes (low byte of the host attributes)
        /// 
        public uint Attributes { get; set; }

        /// 
        /// Modification time in the device format
        /// 
        public uint LastModified { get; set; }

        /// 
        /// Data of this packet
        /// 
        public byte[] Data { get; set; }

        /// 
        /// Packet index, 0 for the header
        /// 
        public int PacketIdx { get; set; }

        public RequestWriteFile()
        {
        }

        public RequestWriteFile(string filePath, uint attributes, uint lastModified, byte[] data, int packetIdx)
        {
            FilePath = filePath;
            Attributes = attributes;
            LastModified = lastModified;
            Data = data;
            PacketIdx = packetIdx;
        }
    }
}
