/*
 * Result of a directory delete carrying the path and an error detail text next to the base error
 * fields.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Response for ResponseDeleteDirectory.
    /// 
    public class ResponseDeleteDirectory : Response
    {
        /// 
        /// Path
        /// 
        public string Path { get; set; }
        /// <summary>
        /// ErrorDetails is separate from the base ErrorMessage and is not looked at by HasError.
        /// </summary>
        public string ErrorDetails { get; set; }

        /// 
        /// Initial constructor
        /// 
        public ResponseDeleteDirectory()
        {
        }

        /// 
        /// Constructor
        /// 
        public ResponseDeleteDirectory(ResponseInfo info) : base(info)
        {
        }
    }
}
