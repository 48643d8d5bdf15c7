/*
 * Immutable piece of a file read: the bytes of one chunk and whether it is the last one.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// ResponseReadFileChunk
    /// 
    public class ResponseReadFileChunk : Response
    {
        /// 
        /// Data
        /// 
        public byte[] Data { get; }
        
        /// 
        /// Completed
        /// 
        public bool Completed { get; }

        /// 
        /// Constructor
        /// 
        public ResponseReadFileChunk(byte[] data, bool completed)
        {
            // Data and Completed are read-only and set only here, so a chunk cannot change after
            // it is built.
            Data = data;
            // Completed marks the final chunk; the data array is kept as given, not copied.
            Completed = completed;
        }
    }
}
