/*
 * Response carrying a counter value for process images next to the base result fields.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// ResponseProcessImages
    /// 
    public class ResponseProcessImages : Response
    {
        /// <summary>
        /// A long counter with no setter logic; it stays 0 until assigned.
        /// </summary>
        public long Counter { get; set; }
        

        /// 
        /// Initial constructor
        /// 
        public ResponseProcessImages()
        {

        }        
    }
}
